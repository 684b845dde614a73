/*
 * A settings slider drawn as a GUI texture whose width tracks step, from 0 to 10. It writes step
 * into the setting named by controlName on controlAgent. inc and dec move step by one and play a
 * deny sound at either end, and every accepted change, as well as Start, goes through SetLength.
 */
using System;
[System.Serializable]
public class barGUI : UnityEngine.MonoBehaviour
{
    public float barLength;

    public int step;

    public UnityEngine.GameObject controlAgent;

    public string controlName;

    public UnityEngine.AudioClip changeSound;

    public UnityEngine.AudioClip changeDeny;

    public virtual void Start()
    {
        // Every bar starts at the middle value 5, whatever the inspector holds, and SetLength
        // pushes that value to its setting at once.
        step = 5;
        SetLength();
    }

    public virtual void inc()
    {
        if (step != 10)
        {
            step++;
            SetLength();
        }
        else
        {
            audio.PlayOneShot(changeDeny);
        }
    }

    public virtual void dec()
    {
        if (step !=
            0)
        {
            step--;
            SetLength();
        }
        else
        {
            audio.PlayOneShot(changeDeny);
        }
    }

    public virtual void SetLength()
    {
    	audio.PlayOneShot(changeSound);
        // Width grows by a tenth of barLength per step: barLength 200 at step 5 gives 100.
        float newWidth = barLength / 10 * step;
        UnityEngine.Rect inset = guiTexture.pixelInset;
        inset.width = newWidth;
        guiTexture.pixelInset = inset;
        // An unmatched controlName only resizes the bar; the two suspension names also apply the
        // new value to the wheel colliders straight away.
        if (controlName == "sfx")
        {
            ((soundManScript)(controlAgent.GetComponent(typeof(soundManScript)))).sfxVol = step;
        }
        else if (controlName == "music")
        {
            ((soundManScript)(controlAgent.GetComponent(typeof(soundManScript)))).musicVol = step;
        }
        else if (controlName == "detail")
        {
            ((videoManScript)(controlAgent.GetComponent(typeof(videoManScript)))).detailDistance = step;
        }
        else if (controlName == "draw")
        {
            ((videoManScript)(controlAgent.GetComponent(typeof(videoManScript)))).drawDistance = step;
        }
        else if (controlName == "celicaSusp")
        {
            ((carManScript)(controlAgent.GetComponent(typeof(carManScript)))).celicaSuspension = step;
            ((carManScript)(controlAgent.GetComponent(typeof(carManScript))))
                .ChangeCelicaSuspension();
        }
        else if (controlName == "focusSusp")
        {
            ((carManScript)(controlAgent.GetComponent(typeof(carManScript)))).focusSuspension = step;
            ((carManScript)(controlAgent.GetComponent(typeof(carManScript))))
                .ChangeFocusSuspension();
        }
    }

    public virtual void Main()
    {
    }
}
