/// <summary>
/// Opens a fixed rating page in the browser on a mouse press.
/// </summary>
[System.Serializable]
public class rateUS : UnityEngine.MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        UnityEngine.Application.OpenURL("http://rate.example/app");
    }

    public virtual void Main()
    {
    }
}
