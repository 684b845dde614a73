/*
 * Loops the drift clip from Start, and each frame sets its volume from wheel rpm while the
 * sideways slip is past driftingSlip, otherwise silencing it.
 */
using UnityEngine;

[System.Serializable]
public class WheelColliderScript : MonoBehaviour
{
	public AudioClip driftSound;
	public float driftingSlip;
	public string str;

	public virtual void Start()
	{
		audio.clip=driftSound;
		audio.loop=true;
		audio.Play();
	}

	public virtual void Update()
	{
		WheelHit GroundHit=default(WheelHit);
		WheelCollider collider=(WheelCollider)(GetComponent(typeof(WheelCollider)));
		collider.GetGroundHit(out GroundHit);
		// Example: slip -0.4 against driftingSlip 0.3 passes, and an rpm of 50 sets volume 0.5.
		if(Mathf.Abs(GroundHit.sidewaysSlip) > driftingSlip)
			audio.volume=((WheelCollider)(GetComponent(typeof(WheelCollider)))).rpm/100;
		else
			audio.volume=0;
	}
}
