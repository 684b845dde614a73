/*
 * Plays checkBeep once for any collider entering the trigger while used is false, and records split
 * checkPointNumber with the race's organiser (the message SetCheckPointN to "Organiser"); Start
 * clears used.
 */
using UnityEngine;

[System.Serializable]
public class checkPointScript : MonoBehaviour
{
	public bool used;
	public AudioClip checkBeep;
	public int checkPointNumber;

	public virtual void Start()
	{
		used=false;
	}

	public virtual  void OnTriggerEnter()
	{
		if(!used)
		{
			audio.PlayOneShot(checkBeep);
			GameObject.Find("Organiser").SendMessage("SetCheckPoint"+checkPointNumber);
		}
	}
}
