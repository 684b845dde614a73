/*
 * Waypoint data read by carCurveScript: the following point, and the speeds used while heading to
 * this point.
 */
using UnityEngine;

public class pointScript : MonoBehaviour {

	public Transform next;
	public float nextMoveSpeed;
	public float nextTurnSpeed;
}
