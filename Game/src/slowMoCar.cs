/*
 * A coroutine moves the car's third child onto a camera point, slows the game to 0.3 speed, and
 * later restores normal time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class slowMoCar : MonoBehaviour
{
	public virtual IEnumerator shiftCam(Transform recPoint)
	{
		transform.GetChild(2).transform.position=recPoint.position;
		transform.GetChild(2).transform.rotation=recPoint.rotation;
		// The child stays parented to recPoint after time is reset.
		transform.GetChild(2).parent=recPoint;
		Time.timeScale=0.3f;
		// WaitForSeconds counts scaled time, so at timeScale 0.3 these 3 seconds last 10 real
		// seconds.
		yield return new WaitForSeconds(3);
		resetTime();
	}

	public virtual  void resetTime()
	{
		Time.timeScale=1;
	}
}
