/*
 * Keeps the tyre and suspension choices for two cars across scene loads and applies suspension
 * values to the given wheel colliders. On Report it copies the selected car and that car's
 * settings into the STARTRallyScript on "zzSTART", reading the car choice from the windowGUI on
 * "DUMMYWINDOW".
 */
using System;
[System.Serializable]
public class carManScript : UnityEngine.MonoBehaviour
{
    public int celicaTyre;

    public int celicaSuspension;

    public int focusTyre;

    public int focusSuspension;

    public UnityEngine.WheelCollider[] celicaWheelColliders;

    public UnityEngine.WheelCollider[] focusWheelColliders;

    public virtual void Start()
    {
        // Find returns the first object with this name; any other copy with the same name destroys
        // itself, so only the first one found is kept.
        if (UnityEngine.GameObject.Find(gameObject.name) ==
            gameObject)
        {
        }
        else
        {
            UnityEngine.Object.Destroy(transform.gameObject);
        }

        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
    }

    public virtual void ChangeCelicaSuspension()
    {
        for (int num = 0; num < celicaWheelColliders.Length; num++)
        {
            // Suspension distance is 0.07 per step: a bar at step 5 gives 0.35 and step 10 gives
            // 0.7.
            celicaWheelColliders[num].suspensionDistance = celicaSuspension * 0.07f;
        }
    }

    public virtual void ChangeFocusSuspension()
    {
        for (int num = 0; num < focusWheelColliders.Length; num++)
        {
            focusWheelColliders[num].suspensionDistance = focusSuspension * 0.07f;
        }
    }

    public virtual void Report()
    {
        ((STARTRallyScript)(UnityEngine.GameObject.Find("zzSTART").GetComponent(typeof(STARTRallyScript))))
            .car =
            ((windowGUI)(UnityEngine.GameObject.Find("DUMMYWINDOW")
                .GetComponent(typeof(windowGUI)))).imageIndex;
        // An imageIndex of 0 takes the celica values; any other index takes the focus values.
        if (((windowGUI)(UnityEngine.GameObject.Find("DUMMYWINDOW")
            .GetComponent(typeof(windowGUI)))).imageIndex == 0)
        {
            ((STARTRallyScript)(UnityEngine.GameObject.Find("zzSTART")
                .GetComponent(typeof(STARTRallyScript)))).suspensionConst = celicaSuspension;
            ((STARTRallyScript)(UnityEngine.GameObject.Find("zzSTART")
                .GetComponent(typeof(STARTRallyScript)))).tyre = celicaTyre;
        }
        else
        {
            ((STARTRallyScript)(UnityEngine.GameObject.Find("zzSTART")
                .GetComponent(typeof(STARTRallyScript)))).suspensionConst = focusSuspension;
            ((STARTRallyScript)(UnityEngine.GameObject.Find("zzSTART")
                .GetComponent(typeof(STARTRallyScript)))).tyre = focusTyre;
        }
    }

    public virtual void Main()
    {
    }
}
