/// <summary>
/// Shows the attached GUITexture in black at start and after the pointer leaves it, and in white
/// while the pointer is over it.
/// </summary>
[System.Serializable]
public class borderOnMouseOver : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        this.guiTexture.color = UnityEngine.Color.black;
    }

    public virtual void OnMouseOver()
    {
        this.guiTexture.color = UnityEngine.Color.white;
    }

    public virtual void OnMouseExit()
    {
        this.guiTexture.color = UnityEngine.Color.black;
    }

    public virtual void Main()
    {
    }
}
