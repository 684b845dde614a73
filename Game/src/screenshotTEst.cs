/// <summary>
/// Saves a screenshot named ss.png at four times the screen resolution whenever a first touch
/// begins.
/// </summary>
[System.Serializable]
public class screenshotTEst : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.touchCount > 0 && UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began) UnityEngine.Application.CaptureScreenshot("ss.png", 4);
    }

    public virtual void Main()
    {
    }
}
