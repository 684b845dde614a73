/*
 * Each frame moves this object up to moveSpeed units toward nextPoint and eases its rotation
 * toward it; within 0.3 units it advances along the pointScript chain.
 */
using UnityEngine;

public class carCurveScript : MonoBehaviour {

	
	// Update is called once per frame
	public Transform nextPoint;
	public float moveSpeed;
	public float turnSpeed;
	
	void Update () {
		transform.position = Vector3.MoveTowards(transform.position,nextPoint.position,moveSpeed);
		Quaternion lookRotation = Quaternion.LookRotation(nextPoint.position - transform.position,new Vector3(1,0,0));
		transform.rotation = Quaternion.Slerp(transform.rotation,lookRotation,Time.deltaTime*turnSpeed);
		if(Vector3.Distance(transform.position,nextPoint.position)<0.3f)
			{
			// nextPoint is reassigned first, so both speeds are read from the new target's
			// pointScript.
			nextPoint = (nextPoint.GetComponent(typeof(pointScript)) as pointScript).next;
			moveSpeed = (nextPoint.GetComponent(typeof(pointScript)) as pointScript).nextMoveSpeed;
			turnSpeed = (nextPoint.GetComponent(typeof(pointScript)) as pointScript).nextTurnSpeed;
			}
	}
}
