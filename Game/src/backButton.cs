/// <summary>
/// Animates the attached GUITexture's pixel inset between two rectangles. A mouse press or
/// initialise() starts a move toward iniRect, and finalise() starts one toward finRect. Update
/// eases the inset toward the target each frame and stops once the corner is within approx pixels
/// of it.
/// </summary>
[System.Serializable]
public class backButton : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Both ancester and father need an onMouseDownParent component, because it is called on every
    /// frame of a move toward iniRect.
    /// </summary>
    public UnityEngine.GameObject ancester;
    public UnityEngine.GameObject father;
    public UnityEngine.Rect iniRect;
    public UnityEngine.Rect finRect;
    public bool finalising;
    public bool initialising;
    public float moveRate;
    /// <summary>
    /// The stop distance is in pixels, measured from the inset's corner to the target's corner.
    /// </summary>
    public float approx;
    public virtual void Start()
    {
        // Both flags start clear, so nothing moves until a call sets one.
        this.finalising = this.initialising = false;
    }

    public virtual void OnMouseDown()
    {
        this.initialise();
    }

    public virtual void initialise()
    {
        if (!this.initialising) this.initialising = true;
    }

    public virtual void finalise()
    {
        if (!this.finalising) this.finalising = true;
    }

    public virtual void Update()
    {
        if (this.finalising)
        {
            // Each component covers deltaTime * moveRate of its remaining gap, which eases the
            // motion out: moveRate 5 at 60 fps closes about 8% per frame. Lerp clamps t at 1, so a
            // large product snaps to the target.
            float newX = UnityEngine.Mathf.Lerp(this.guiTexture.pixelInset.x, this.finRect.x, UnityEngine.Time.deltaTime * this.moveRate);
            UnityEngine.Rect inset = this.guiTexture.pixelInset;
            inset.x = newX;
            this.guiTexture.pixelInset = inset;
            float newY = UnityEngine.Mathf.Lerp(this.guiTexture.pixelInset.y, this.finRect.y, UnityEngine.Time.deltaTime * this.moveRate);
            inset = this.guiTexture.pixelInset;
            inset.y = newY;
            this.guiTexture.pixelInset = inset;
            float newWidth = UnityEngine.Mathf.Lerp(this.guiTexture.pixelInset.width, this.finRect.width, UnityEngine.Time.deltaTime * this.moveRate);
            inset = this.guiTexture.pixelInset;
            inset.width = newWidth;
            this.guiTexture.pixelInset = inset;
            float newHeight = UnityEngine.Mathf.Lerp(this.guiTexture.pixelInset.height, this.finRect.height, UnityEngine.Time.deltaTime * this.moveRate);
            inset = this.guiTexture.pixelInset;
            inset.height = newHeight;
            this.guiTexture.pixelInset = inset;
            // Only the x and y corner is compared, so width and height can still differ from
            // finRect when the move stops.
            if (UnityEngine.Mathf.Abs(UnityEngine.Mathf.Sqrt((this.guiTexture.pixelInset.x - this.finRect.x) * (this.guiTexture.pixelInset.x - this.finRect.x) + (this.guiTexture.pixelInset.y - this.finRect.y) * (this.guiTexture.pixelInset.y - this.finRect.y))) < this.approx)
            {
                this.finalising = false;
                // Each finished move doubles moveRate, so every later move runs faster than the
                // one before.
                this.moveRate *= 2;
            }
        }
        // If both flags are set, both blocks run in the same frame. This block runs second, so its
        // Lerp starts from the inset the finRect block just wrote.
        if (this.initialising)
        {
            float newX = UnityEngine.Mathf.Lerp(this.guiTexture.pixelInset.x, this.iniRect.x, UnityEngine.Time.deltaTime * this.moveRate);
            UnityEngine.Rect inset = this.guiTexture.pixelInset;
            inset.x = newX;
            this.guiTexture.pixelInset = inset;
            float newY = UnityEngine.Mathf.Lerp(this.guiTexture.pixelInset.y, this.iniRect.y, UnityEngine.Time.deltaTime * this.moveRate);
            inset = this.guiTexture.pixelInset;
            inset.y = newY;
            this.guiTexture.pixelInset = inset;
            float newWidth = UnityEngine.Mathf.Lerp(this.guiTexture.pixelInset.width, this.iniRect.width, UnityEngine.Time.deltaTime * this.moveRate);
            inset = this.guiTexture.pixelInset;
            inset.width = newWidth;
            this.guiTexture.pixelInset = inset;
            float newHeight = UnityEngine.Mathf.Lerp(this.guiTexture.pixelInset.height, this.iniRect.height, UnityEngine.Time.deltaTime * this.moveRate);
            inset = this.guiTexture.pixelInset;
            inset.height = newHeight;
            this.guiTexture.pixelInset = inset;
            if (UnityEngine.Mathf.Abs(UnityEngine.Mathf.Sqrt((this.guiTexture.pixelInset.x - this.iniRect.x) * (this.guiTexture.pixelInset.x - this.iniRect.x) + (this.guiTexture.pixelInset.y - this.iniRect.y) * (this.guiTexture.pixelInset.y - this.iniRect.y))) < this.approx)
            {
                this.initialising = false;
                this.moveRate *= 2;
            }
            ((onMouseDownParent) this.ancester.GetComponent(typeof(onMouseDownParent))).initialiseChildren();
            ((onMouseDownParent) this.father.GetComponent(typeof(onMouseDownParent))).initialiseChildren();
        }
    }

    public virtual void Main()
    {
    }
}
