/*
 * Each physics step reads the w and s keys and sets motor or brake torque on the two rear wheel
 * colliders. It sets torque only when both are grounded.
 */
using UnityEngine;

[System.Serializable]
public class carControllScript : MonoBehaviour
{
	public WheelCollider FR;
	public WheelCollider FL;
	public WheelCollider BL;
	public WheelCollider BR;
	public float accTorque;
	public float decTorque;
	public Transform externalCentreOfMass;

	public virtual void Start()
	{
		rigidbody.centerOfMass=transform.InverseTransformPoint(externalCentreOfMass.position);
	}

	public virtual void FixedUpdate()
	{
		if(Input.GetKey("w")&&BL.isGrounded&&BR.isGrounded)
		{
			BL.motorTorque=accTorque;
			BR.motorTorque=accTorque;
		}
		else
			BL.motorTorque=BR.motorTorque=0;
		// Braking needs both rear wheels grounded, but releasing s clears brake torque even when a
		// wheel is airborne.
		if(Input.GetKey("s"))
		{
			if(BL.isGrounded&&BR.isGrounded)
			{
				BL.brakeTorque=decTorque;
				BR.brakeTorque=decTorque;
			}
		}
		else
		{
			BL.brakeTorque=BR.brakeTorque=0;
		}
	}
}
