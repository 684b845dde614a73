/// <summary>
/// Opens the URL in link when a mouse press on this object is released.
/// </summary>
[System.Serializable]
public class openFacebook : UnityEngine.MonoBehaviour
{
    public string link;
    public virtual void OnMouseUp()
    {
        UnityEngine.Application.OpenURL(this.link);
    }

    public virtual void Main()
    {
    }
}
