/*
 * Sets up a race scene from the choices carried over from the menu. After a short delay it reads
 * the persistent STARTRallyScript on the "zzSTART" object and spawns the chosen car. It then
 * applies the volume and draw settings, points the follow camera at the spawned car, and a second
 * later starts the countdown. Start must run first, because Setup reads source, which Start fills
 * in.
 */
using System;
using System.Collections;

[System.Serializable]
public class ManagerScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject source;

    public UnityEngine.Transform iniPoint;

    public UnityEngine.GameObject[] cars;

    public UnityEngine.Camera mainCamera;

    public UnityEngine.GameObject countDowner;

    public int carNumber;

    public UnityEngine.GameObject runner;

    public virtual System.Collections.IEnumerator Start()
    {
    	yield return new UnityEngine.WaitForSeconds(0.2f);
        source = UnityEngine.GameObject.Find("zzSTART");
        StartCoroutine_Auto(Setup());
    }

    public virtual System.Collections.IEnumerator Setup()
    {
        carNumber = ((STARTRallyScript)(source.GetComponent(typeof(STARTRallyScript)))).car;
        // Only a car value of 0 selects cars[0]; every other value spawns cars[1].
        if (carNumber == 0)
        {
            UnityEngine.Object.Instantiate(cars[0], iniPoint.position, iniPoint.rotation);
        }
        else
        {
            UnityEngine.Object.Instantiate(cars[1], iniPoint.position, iniPoint.rotation);
        }

        // With sfx at 10 (the default when the menu had no sound manager) the volume is 1.0; 5
        // gives 0.5 and 0 mutes all audio.
        UnityEngine.AudioListener.volume = ((STARTRallyScript)(source.GetComponent(typeof(STARTRallyScript)))).sfx * 0.1f;
        // The spawned car is found by its "Player" tag, so the car prefabs must carry that tag for
        // the tyre hold and the camera target below to work.
        runner = UnityEngine.GameObject.FindWithTag("Player");
        StartCoroutine_Auto(((carCustomise)(runner.GetComponent(typeof(carCustomise)))).HoldTires());
        // A draw of 10 gives a far plane of 500 + 50 * 10 = 1000; a draw of 0 leaves it at 500.
        mainCamera.farClipPlane = (500 +
                                   50 *
                                   ((STARTRallyScript)(source.GetComponent(typeof(STARTRallyScript))))
                                       .draw);
        ((SmoothFollowMenu)(mainCamera.GetComponent(typeof(SmoothFollowMenu)))).target = runner.transform;
        yield return new UnityEngine.WaitForSeconds(1);
        Count();
    }

    public virtual void Count()
    {
        ((dynamicUVflip)(countDowner.GetComponent(typeof(dynamicUVflip)))).enable = true;
    }

    public virtual void Main()
    {
    }
}
