/*
 * Holds the race settings chosen in the menu and survives scene loads, so the race scene can read
 * them from the "zzSTART" object. A click plays a sound and waits for it to finish. It then
 * gathers settings from the sound and video manager objects if they exist, and defaults them to 10
 * if not. Finally it asks the race and car managers to report and loads one of two track scenes.
 */
using System;
using System.Collections;

[System.Serializable]
public class STARTRallyScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject audioAgent;

    public UnityEngine.GameObject videoAgent;

    public UnityEngine.GameObject trackAgent;

    public UnityEngine.GameObject carAgent;

    public UnityEngine.AudioClip clickSound;

    public int car;

    public int tyre;

    public int suspensionConst;

    public int draw;

    public int detail;

    public int music;

    public int sfx;

    public int track;

    public virtual void Start()
    {
        // Without this the settings held here would be lost when LoadLevel replaces the menu
        // scene.
        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
    }

    public virtual System.Collections.IEnumerator OnMouseDown()
    {
        audio.PlayOneShot(clickSound);
        yield return new UnityEngine.WaitForSeconds(clickSound.length);
        if (UnityEngine.GameObject.Find("soundMan"))
        {
            audioAgent = UnityEngine.GameObject.Find("soundMan");
            audioFound();
        }
        else
        {
            // With no sound manager in the scene, music and sfx both take the top value 10.
            music =
                sfx = 10;
        }

        if (UnityEngine.GameObject.Find("videoMan"))
        {
            videoAgent = UnityEngine.GameObject.Find("videoMan");
            videoFound();
        }
        else
        {
            draw =
                detail = 10;
        }

        trackAgent = UnityEngine.GameObject.Find("raceMan");
        carAgent = UnityEngine.GameObject.Find("carMan");
        ((raceManScript)(trackAgent.GetComponent(typeof(raceManScript)))).Report();
        ((carManScript)(carAgent.GetComponent(typeof(carManScript)))).Report();
        // Only a track value of 0 loads Finland; any other value loads Norway.
        if (track == 0)
        {
            UnityEngine.Application.LoadLevel("Finland");
        }
        else
        {
            UnityEngine.Application.LoadLevel("Norway");
        }

        guiText.enabled = false;
    }

    public virtual void audioFound()
    {
        ((soundManScript)(audioAgent.GetComponent(typeof(soundManScript)))).Report();
    }

    public virtual void videoFound()
    {
        ((videoManScript)(videoAgent.GetComponent(typeof(videoManScript)))).Report();
    }

    public virtual void Main()
    {
    }
}
