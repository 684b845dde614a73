/*
 * A trigger that starts the slow-motion camera coroutine on the entering object's slowMoCar when
 * that object is tagged Player.
 */
using UnityEngine;

[System.Serializable]
public class slowmoScript : MonoBehaviour
{
	public Transform camPoint;
	public Collider car;

	public virtual  void OnTriggerEnter(Collider other)
	{
		car=other;
		if(other.gameObject.tag=="Player")
			StartSlowMo();
	}

	public virtual  void StartSlowMo()
	{
		// The coroutine runs on this trigger's component, and the entering object must carry a
		// slowMoCar.
		StartCoroutine(((slowMoCar)(car.gameObject.GetComponent(typeof(slowMoCar)))).shiftCam(camPoint));
	}
}
