/// <summary>
/// Counts app launches in the stored OnCount preference and shows the count in debugg at start.
/// </summary>
[System.Serializable]
public class playerPrefsExperiment : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIText debugg;
    public virtual void Start()
    {
        // GetInt returns 0 for a missing key, so the first run shows "first time" and stores 1.
        // Later runs add one and show, for example, "3 time".
        if (UnityEngine.PlayerPrefs.GetInt("OnCount") == 0)
        {
            this.debugg.text = "first time";
            UnityEngine.PlayerPrefs.SetInt("OnCount", 1);
        }
        else
        {
            UnityEngine.PlayerPrefs.SetInt("OnCount", UnityEngine.PlayerPrefs.GetInt("OnCount") + 1);
            this.debugg.text = UnityEngine.PlayerPrefs.GetInt("OnCount").ToString() + " time";
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
