/*
 * Fans an initialise or finalise call out to its listed children. Every child not named "back"
 * must carry an onMouseDownElement. The child named "back" is skipped when initialising and is
 * finalised through its backButton component instead.
 */
using System;
[System.Serializable]
public class onMouseDownParent : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] children;

    public virtual void initialiseChildren()
    {
        for (int num = 0; num < children.Length; num++)
        {
            if (children[num].name != "back")
            {
                ((onMouseDownElement)(children[num].GetComponent(typeof(onMouseDownElement))))
                    .initialise();
            }
        }
    }

    public virtual void finaliseChildren()
    {
        // Each element's finalise ignores repeat calls while it is already finalising, so the
        // element that started this pass is not restarted.
        for (int num = 0; num < children
            .Length; num++)
        {
            if (children[num]
                    .name != "back")
            {
                ((onMouseDownElement)(children[num].GetComponent(typeof(onMouseDownElement))))
                    .finalise();
            }
            else
            {
                ((backButton)(children[num].GetComponent(typeof(backButton))))
                    .finalise();
            }
        }
    }

    public virtual void Main()
    {
    }
}
