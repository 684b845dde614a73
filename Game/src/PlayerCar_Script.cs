using UnityEngine;
[System.Serializable]
public class PlayerCar_Script : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;
	public float velocity;
	public float currentRPM;
	public Transform dummyVector;
	public WheelCollider FrontRightWheel;
	public WheelCollider BackLeftWheel;
	public WheelCollider BackRightWheel;
	public float comMag;
	public float vert;
	public float product;
	public bool rpm8times;
	public Vector3 spawnPoint;
	public Quaternion spawnRotation;
	public float downForceConstant;
	public float timeMag;
	public float handBrakeSmoothing;
	public float carSpeed;
	public float currentZ;
	public float[] GearRatio;
	public int CurrentGear;
	public float wheelforce;
	public float EngineTorque = 600.0f;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	public float EngineRPM;
	public float speedTurnConst;
	public virtual void  Start()
	{
		var x = dummyVector.localPosition.x;
		var pos = rigidbody.centerOfMass;
		// we pop that into a new variable called 'pos'
		pos.x = x;
		rigidbody.centerOfMass = pos;
		// we smash it back on there by saying that the rigidbodies x attribute of their center of mass is the 'x' value from a second ago
		var y = dummyVector.localPosition.y;
		pos = rigidbody.centerOfMass;
		pos.y = y;
		rigidbody.centerOfMass = pos;
		var z = dummyVector.localPosition.z;
		pos = rigidbody.centerOfMass;
		pos.z = z;
		rigidbody.centerOfMass = pos;
		spawnPoint = transform.position;
		spawnRotation = transform.rotation;
	}
	public virtual void  FixedUpdate()
	{
		carSpeed = gameObject.rigidbody.velocity.magnitude;
		// let's keep knowing how fast we are going
		currentRPM = FrontLeftWheel.rpm;
		// now, condition the velocity of the car so that it applies downforce relative to its velocity
		rigidbody.AddForce(new Vector3(0, downForceConstant * rigidbody.velocity.magnitude, 0));
		vert = Input.GetAxis("Vertical");
		// set 'vert' to the vertical axis, i.e. either 'w' or 's'
		product = currentRPM * vert;
		if (!(Mathf.Abs(vert) >= 0.3f))
		{
			// to reiterate, vert = our 'w' or 's' input
			// the condition 'abs' provides is that it will ignore the 'sign'
			Debug.Log("idle");
			rigidbody.drag = rigidbody.velocity.magnitude / 50;
			// we limit the drag to a certain value . . . 
			if (!(rigidbody.velocity.magnitude >= 5))
			{
				rigidbody.drag = rigidbody.velocity.magnitude / 50 + 0.5f;
			}
		}
		else
		{
			// if we are using 'w' or 's' input, drag at 0.2
			rigidbody.drag = 0.2f;
		}
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio[CurrentGear];
		ShiftGears();
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 0.8f;
		// we specify a default value at a rate proportionate rate at which rpm's are increasing
		// the +.8f specifier is added so that it doesnt just jump off from the beginning-just meant for flavoring
		if (!(audio.pitch <= 2.0f))
		{
			audio.pitch = 2.0f;
		}
		// braking
		if (Input.GetKey(KeyCode.Space))
		{
			// we set our stiffness to a low value, which gives us some drifting value
			var fwdFriction = FrontRightWheel.forwardFriction;
			fwdFriction.stiffness = 0.03f;
			FrontRightWheel.forwardFriction = fwdFriction;
			// condition right-forward wheel
			fwdFriction = FrontLeftWheel.forwardFriction;
			fwdFriction.stiffness = 0.03f;
			FrontLeftWheel.forwardFriction = fwdFriction;
			var sideFriction = BackRightWheel.sidewaysFriction;
			sideFriction.stiffness = 0.03f;
			BackRightWheel.sidewaysFriction = sideFriction;
			sideFriction = BackLeftWheel.sidewaysFriction;
			sideFriction.stiffness = 0.03f;
			BackLeftWheel.sidewaysFriction = sideFriction;
			FrontLeftWheel.brakeTorque = FrontRightWheel.brakeTorque = 200;
		}
		// when there is some tractive effort
		else if (vert != 0)
		{
			// else if vertical axis isn't 0:
			var fwdFriction = FrontRightWheel.forwardFriction;
			fwdFriction.stiffness = 1;
			FrontRightWheel.forwardFriction = fwdFriction;
			fwdFriction = FrontLeftWheel.forwardFriction;
			fwdFriction.stiffness = 1;
			FrontLeftWheel.forwardFriction = fwdFriction;
			var sideFriction = BackRightWheel.sidewaysFriction;
			sideFriction.stiffness = 0.135f;
			BackRightWheel.sidewaysFriction = sideFriction;
			sideFriction = BackLeftWheel.sidewaysFriction;
			sideFriction.stiffness = 0.135f;
			BackLeftWheel.sidewaysFriction = sideFriction;
			FrontLeftWheel.brakeTorque = FrontRightWheel.brakeTorque = 0;
		}
		if (!(FrontLeftWheel.rpm * Input.GetAxis("Vertical") >= 0))
		{
			rpm8times = true;
			FrontLeftWheel.brakeTorque = Input.GetKey(KeyCode.Space) ? 200 : 100;
			FrontRightWheel.brakeTorque = Input.GetKey(KeyCode.Space) ? 200 : 100;
		}
		else
		{
			rpm8times = false;
			FrontLeftWheel.brakeTorque = Input.GetKey(KeyCode.Space) ? 200 : 0;
			FrontRightWheel.brakeTorque = Input.GetKey(KeyCode.Space) ? 200 : 0;
			if (!(currentRPM >= 2060))
			{
				FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * Input.GetAxis("Vertical");
				FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * Input.GetAxis("Vertical");
			}
		}
		FrontLeftWheel.motorTorque = !rpm8times && currentRPM >= 2060 ? 0 : EngineTorque / GearRatio[CurrentGear] * Input.GetAxis("Vertical");
		// condition and equip the motor torque based on the EngineTorque value we created at the outset
		FrontRightWheel.motorTorque = !rpm8times && currentRPM >= 2060 ? 0 : EngineTorque / GearRatio[CurrentGear] * Input.GetAxis("Vertical");
		FrontLeftWheel.steerAngle = 13 * Input.GetAxis("Horizontal");
		FrontRightWheel.steerAngle = 13 * Input.GetAxis("Horizontal");
	}
	public virtual void  ShiftGears()
	{
		// the condition we want this to obtain happens when the engine rpm exceeds our threshold for the max
		var newGear = 0;
		// this is a dummyvariable to hold which gear currently
		if (EngineRPM > MaxEngineRPM)
		{
			newGear = CurrentGear;
			// set gear to current gear
			for (var i = 0; i < GearRatio.Length; i++)
			{
				if (!(FrontLeftWheel.rpm * GearRatio[i] >= MaxEngineRPM))
				{
					newGear = i;
					break;
				}
			}
			CurrentGear = newGear;
		}
		// in some weird way, matching the current gear to the ratio at a given point in our rpm results in a particular threshold value.  we use this to trigger when to automatically 'shift'
		if (EngineRPM <= MinEngineRPM)
		{
			newGear = CurrentGear;
			// we get a snapshot of the current gear
			for (var i = GearRatio.Length - 1; i >= 0; i--)
			{
				if (FrontLeftWheel.rpm * GearRatio[i] > MinEngineRPM)
				{
					newGear = i;
					// but only until we get the preceding gear ratio threshold
					break;
				}
			}
			// obtain that as our current gear
			CurrentGear = newGear;
			// at which point, we switch our gear
		}
	}
	public virtual void  OnCollisionEnter(Collision other)
	{
		var velocity = other.relativeVelocity.magnitude;
	}
}
[System.Serializable]
public class PitchLevels
{
	public float gear1;
	public float decrease1;
	public float gear2;
	public float decrease2;
	public float gear3;
	public float decrease3;
	public float gear4;
	public float decrease4;
	public float gear5;
	public float decrease5;
}
