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
        string str;
        float single = barLength / 10 * step;
        UnityEngine.Rect rect = guiTexture.pixelInset;
        float single1 = single;
        rect.width = single1;
        UnityEngine.Rect rect1 = rect;
        guiTexture.pixelInset = rect1;
        str = controlName;
        if (str == "sfx")
        {
            ((soundManScript)(controlAgent.GetComponent(typeof(soundManScript)))).sfxVol = step;
        }
        else if (str == "music")
        {
            ((soundManScript)(controlAgent.GetComponent(typeof(soundManScript)))).musicVol = step;
        }
        else if (str == "detail")
        {
            ((videoManScript)(controlAgent.GetComponent(typeof(videoManScript)))).detailDistance = step;
        }
        else if (str == "draw")
        {
            ((videoManScript)(controlAgent.GetComponent(typeof(videoManScript)))).drawDistance = step;
        }
        else if (str == "celicaSusp")
        {
            ((carManScript)(controlAgent.GetComponent(typeof(carManScript)))).celicaSuspension = step;
            ((carManScript)(controlAgent.GetComponent(typeof(carManScript))))
                .ChangeCelicaSuspension();
        }
        else if (str == "focusSusp")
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
