/// <summary>
/// Sizes and places the attached GUITexture once at start from the current screen resolution.
/// smartScale holds fractions of the screen for both position and size, and ResetTex can be called
/// again to redo the layout.
/// </summary>
[System.Serializable]
public class UITextureResizer : UnityEngine.MonoBehaviour
{
    public UnityEngine.Rect smartScale;
    public UnityEngine.Vector2 screenRes;
    public virtual void Start()
    {
        this.ResetTex();
    }

    public virtual void ResetTex()
    {
        this.screenRes.x = UnityEngine.Screen.width;
        this.screenRes.y = UnityEngine.Screen.height;
        // The pixel inset is measured from the screen centre, so subtracting half the width turns
        // a fraction from the left edge into that frame: width 800 and x 0.25 give -400 + 200 =
        // -200.
        float insetX = -(this.screenRes.x / 2) + this.screenRes.x * this.smartScale.x;
        UnityEngine.Rect inset = this.guiTexture.pixelInset;
        inset.x = insetX;
        this.guiTexture.pixelInset = inset;
        float insetY = -(this.screenRes.y / 2) + this.screenRes.y * this.smartScale.y;
        inset = this.guiTexture.pixelInset;
        inset.y = insetY;
        this.guiTexture.pixelInset = inset;
        // Width and height are plain fractions of the screen, so 0.5 spans half of it.
        float insetWidth = this.screenRes.x * this.smartScale.width;
        inset = this.guiTexture.pixelInset;
        inset.width = insetWidth;
        this.guiTexture.pixelInset = inset;
        float insetHeight = this.screenRes.y * this.smartScale.height;
        inset = this.guiTexture.pixelInset;
        inset.height = insetHeight;
        this.guiTexture.pixelInset = inset;
    }

    public virtual void Main()
    {
    }
}
