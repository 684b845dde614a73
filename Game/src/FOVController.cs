/*
 * Ten seconds after start, finds the followed car's rigidbody, then each frame scales camera field
 * of view and sun intensity with its speed.
 */
using UnityEngine;
using System.Collections;

public class FOVController : MonoBehaviour
{
	private float FOVdeltaRate;
	public float leastFOV;
	public float maxFOV;
	public Light sun;
	public Rigidbody car;

	public IEnumerator Start ()
	{
		yield return new WaitForSeconds(10);
		car = (this.GetComponent(typeof(SmoothFollowMenu)) as SmoothFollowMenu).target.root.rigidbody;


	}
	
	// Update is called once per frame
	void Update () {
		if(!car) return;
		// Speed 90 lands midway between leastFOV and maxFOV; 180 reaches maxFOV.
		camera.fieldOfView = leastFOV + (maxFOV - leastFOV)*car.velocity.magnitude/180;
		sun.intensity = 0.6f + car.velocity.magnitude*0.16f/180;
	}
}
