/// <summary>
/// Holds no behaviour; only an empty Main is defined.
/// </summary>
[System.Serializable]
public class touchPadElement : UnityEngine.MonoBehaviour
{
    public virtual void Main()
    {
    }
}
