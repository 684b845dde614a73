/// <summary>
/// Shows or hides all direct children of this object together. ShowInfo and HideInfo each walk the
/// child list and switch the child's GUIText, or its GUITexture when it has no GUIText.
/// </summary>
[System.Serializable]
public class infoParentGUI : UnityEngine.MonoBehaviour
{
    public virtual void ShowInfo()
    {
        int index = 0;
        while (index < this.transform.childCount)
        {
            // Only direct children are switched; their own children keep their state.
            if (this.transform.GetChild(index).gameObject.guiText) this.transform.GetChild(index).gameObject.guiText.enabled = true;
            else this.transform.GetChild(index).gameObject.guiTexture.enabled = true;
             ++index;
        }
    }

    public virtual void HideInfo()
    {
        int index = 0;
        while (index < this.transform.childCount)
        {
            if (this.transform.GetChild(index).gameObject.guiText) this.transform.GetChild(index).gameObject.guiText.enabled = false;
            else this.transform.GetChild(index).gameObject.guiTexture.enabled = false;
             ++index;
        }
    }

    public virtual void Main()
    {
    }
}
