/// <summary>
/// On a mouse press, calls Pause on the PauseMenuScript component, which pauseParent must carry.
/// </summary>
[System.Serializable]
public class touchPause : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject pauseParent;
    public virtual void Start()
    {
    }

    public virtual void OnMouseDown()
    {
        ((PauseMenuScript) this.pauseParent.GetComponent(typeof(PauseMenuScript))).Pause();
    }

    public virtual void Main()
    {
    }
}
