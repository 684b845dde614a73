[System.Serializable]
public class infoParentGUI : UnityEngine.MonoBehaviour
{
    public virtual void ShowInfo()
    {
        int q = 0;
        while (q < this.transform.childCount)
        {
            if ((bool) this.transform.GetChild(q).gameObject.guiText) ((UnityEngine.Behaviour) this.transform.GetChild(q).gameObject.guiText).enabled = true;
            else ((UnityEngine.Behaviour) this.transform.GetChild(q).gameObject.guiTexture).enabled = true;
             ++q;
        }
    }

    public virtual void HideInfo()
    {
        int q = 0;
        while (q < this.transform.childCount)
        {
            if ((bool) this.transform.GetChild(q).gameObject.guiText) ((UnityEngine.Behaviour) this.transform.GetChild(q).gameObject.guiText).enabled = false;
            else ((UnityEngine.Behaviour) this.transform.GetChild(q).gameObject.guiTexture).enabled = false;
             ++q;
        }
    }

    public virtual void Main()
    {
    }
}
