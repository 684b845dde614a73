/*
 * A background GUI texture that can be shown or hidden and that, when clicked, asks its parent's
 * parentGUI to hide all children. Setting useless turns each of these actions into a no-op.
 */
using System;
[System.Serializable]
public class backGUI : UnityEngine.MonoBehaviour
{
    public bool useless;

    public virtual void Busy()
    {
        if (!useless)
        {
            guiTexture.enabled = true;
        }
    }

    public virtual void Stand()
    {
        if (!useless)
        {
            guiTexture.enabled = false;
        }
    }

    public virtual void OnMouseDown()
    {
        if (!useless)
        {
            ((parentGUI)(transform.parent.gameObject.GetComponent(typeof(parentGUI))))
                .HideAllChildren();
        }
    }

    public virtual void Appear()
    {
        if (!useless)
        {
            guiTexture.enabled = true;
        }
    }

    public virtual void Main()
    {
    }
}
