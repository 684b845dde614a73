/// <summary>
/// Tints the attached GUIText with textColor at start, offsets it by a share of the screen size and
/// sets its font size from the screen width.
/// </summary>
[System.Serializable]
public class UITextResizer : UnityEngine.MonoBehaviour
{
    public UnityEngine.Color textColor;
    public UnityEngine.Vector2 smartScale;
    public float linearScale = 1;
    public virtual void Start()
    {
        this.guiText.material.color = this.textColor;
        // smartScale is halved, so an x of 0.5 on an 800-pixel-wide screen gives an offset of 200.
        float offsetX = UnityEngine.Screen.width * this.smartScale.x / 2;
        UnityEngine.Vector2 offset = this.guiText.pixelOffset;
        offset.x = offsetX;
        this.guiText.pixelOffset = offset;
        float offsetY = UnityEngine.Screen.height * this.smartScale.y / 2;
        offset = this.guiText.pixelOffset;
        offset.y = offsetY;
        this.guiText.pixelOffset = offset;
        // The font size is the screen width times linearScale, truncated: a 1080-pixel width with
        // linearScale 0.05 gives 54.
        this.guiText.fontSize = (int)(UnityEngine.Screen.width * this.linearScale);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
