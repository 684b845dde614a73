/*
 * Shows this element's status text on a shared GUIText while the mouse is over it and clears it on
 * exit. A click plays clickSound, and without a statusAnnouncer only the sound is used.
 */
using System;
[System.Serializable]
public class onMouseOver : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIText statusAnnouncer;

    public string status;

    public UnityEngine.AudioClip clickSound;

    public virtual void OnMouseOver()
    {
        if (statusAnnouncer)
        {
            statusAnnouncer.text = status;
        }
    }

    public virtual void OnMouseExit()
    {
        if (statusAnnouncer)
        {
            statusAnnouncer.text = string
                .Empty;
        }
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(clickSound);
    }

    public virtual void Main()
    {
    }
}
