/// <summary>
/// Pans the attached GUITexture back and forth between two corner positions computed from the
/// screen size at start. It reverses direction whenever the inset's x reaches either end. pos2 is
/// the centred corner, and pos1 lies a further fifth of the screen below and left of it.
/// </summary>
[System.Serializable]
public class menuBGscroller : UnityEngine.MonoBehaviour
{
    public UnityEngine.Vector2 pos1;
    public UnityEngine.Vector2 pos2;
    public UnityEngine.Vector2 screenRes;
    public float timeReq;
    public bool going = false;
    public virtual void Start()
    {
        this.screenRes.x = UnityEngine.Screen.width;
        this.screenRes.y = UnityEngine.Screen.height;
        // For an 800 by 480 screen, pos1 = (-400 - 160, -240 - 96) = (-560, -336) and pos2 =
        // (-400, -240).
        this.pos1.x = -this.screenRes.x / 2 - 2 * (this.screenRes.x / 10);
        this.pos1.y = -this.screenRes.y / 2 - 2 * (this.screenRes.y / 10);
        this.pos2.x = -this.screenRes.x / 2;
        this.pos2.y = -this.screenRes.y / 2;
    }

    public virtual void Update()
    {
        // The direction flips within 0.1 pixels of either end, and only x is tested.
        if (UnityEngine.Mathf.Abs(this.guiTexture.pixelInset.x - this.pos1.x) < 0.1f) this.going = !this.going;
        else if (UnityEngine.Mathf.Abs(this.guiTexture.pixelInset.x - this.pos2.x) < 0.1f) this.going = !this.going;
        if (this.going)
        {
            // timeReq is a step in pixels per frame and is not scaled by deltaTime. Both axes take
            // the same step, so in the example y covers its 96 pixels before x covers its 160.
            float newX = UnityEngine.Mathf.MoveTowards(this.guiTexture.pixelInset.x, this.pos2.x, this.timeReq);
            UnityEngine.Rect inset = this.guiTexture.pixelInset;
            inset.x = newX;
            this.guiTexture.pixelInset = inset;
            float newY = UnityEngine.Mathf.MoveTowards(this.guiTexture.pixelInset.y, this.pos2.y, this.timeReq);
            inset = this.guiTexture.pixelInset;
            inset.y = newY;
            this.guiTexture.pixelInset = inset;
        }
        else
        {
            float newX = UnityEngine.Mathf.MoveTowards(this.guiTexture.pixelInset.x, this.pos1.x, this.timeReq);
            UnityEngine.Rect inset = this.guiTexture.pixelInset;
            inset.x = newX;
            this.guiTexture.pixelInset = inset;
            float newY = UnityEngine.Mathf.MoveTowards(this.guiTexture.pixelInset.y, this.pos1.y, this.timeReq);
            inset = this.guiTexture.pixelInset;
            inset.y = newY;
            this.guiTexture.pixelInset = inset;
        }
    }

    public virtual void Main()
    {
    }
}
