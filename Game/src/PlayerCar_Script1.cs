/*
 * Drives the player car from keyboard and on-screen buttons. Each frame it steers the front wheel
 * colliders, brakes or powers them and picks a gear from their rpm. It also prints speed and gear
 * to the HUD, sets the engine sound pitch and builds up a drift score while the car is sliding
 * fast. Trigger zones move the respawn point or send the car back to it, and Q does the same on a
 * cooldown. A repeating DriftUpdater, set up in Awake, fades the drift label in and out. The
 * driving input is dirVal for steering and decVal for throttle, where a negative value means
 * reverse.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerCar_Script1 : MonoBehaviour
{
	public float lastReq = 0.0f;
	public AudioSource crashSound;
	public AudioClip crashSFX;
	public AudioClip crashSFX2;
	
	public float driftScore;
	/// <summary>
	/// Drift state that builds up over time; its size past ±0.6 counts as a drift.
	/// </summary>
	public float driftRod;
	public float driftMultiplier;
	public TextMesh driftTag;
	public AudioSource driftSoundSource1;
	
	//Important objects to keep note of
	
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider BackLeftWheel;
	public WheelCollider BackRightWheel;
	
	//Car crash and centre control 
	
	public float comMod = 0.0f;
	public Transform relativeComDefinition;
	
	//Miscellaneous

	private Vector3 spawnPoint;
	private Quaternion spawnRotation;
	public float handBrakeSmoothing;
	
	//Car Control & Behaviour Variables
	
	public GUIText speedUI;
	public GUIText gearUI;
	public float carSpeed;
	public float[] GearRatio;
	public int CurrentGear = 0;
	public bool rpm8times = false;
	public float currentRPM;
	public float EngineTorque;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	private float EngineRPM;
	public float dragMulti;
	public GameObject[] decUI;
	public float decVal;
	public GameObject leftUI;
	public GameObject rightUI;
	public float dirVal;
	public GameObject respawnUI;
	
	public PitchLevels myPitchLevels;
	
	public Specs mySpecs;
	public float pitchDrop;
	public float rpmSample;
	public GUIText accx;
	public GUIText accy;
	public GUIText accz;
	
	public float debug;
	
	//Initialisers
	
	public void Start()
	{
	
		driftTag = GameObject.Find("driftScore").GetComponent<TextMesh>();
		driftTag.renderer.enabled = true;
		gearUI = GameObject.Find("GearVal").GetComponent<GUIText>();
		speedUI = GameObject.Find("SpeedVal").GetComponent<GUIText>();
		lastReq = 0;
		dragMulti=1;
		// A non-zero comMod only replaces the height of the rigidbody's centre of mass. Otherwise
		// the centre of mass comes from a marker transform.
		if(comMod != 0)
		{
		Vector3 com = rigidbody.centerOfMass;
		com.y = comMod;
		rigidbody.centerOfMass = com;
		}
		else
		rigidbody.centerOfMass = relativeComDefinition.localPosition;
		// The starting pose is the first respawn point until a spawnPoint trigger replaces it.
		spawnPoint = this.transform.position;
		spawnRotation = this.transform.rotation;
		
		respawnUI = GameObject.Find("(t)respawn");
		decUI[0] = GameObject.Find("(t)brakeRight");
		decUI[1] = GameObject.Find("(t)brakeLeft");
		leftUI = GameObject.Find("(t)left");
		rightUI = GameObject.Find("(t)right");
	}
	
	public void LateUpdate()
	{
	if(Input.touchCount>1)
	{
	// With two or more touches, steering is eased back to centre and throttle toward reverse.
	dirVal = Mathf.Lerp(dirVal,0,0.51f);
	decVal =Mathf.Lerp(decVal,-1,0.1f);
	}
	}
	
	public void Update()
	{
	
		bool dirCode;
		bool decCode;
		bool isleftPressed;
		bool isrightPressed;
		bool resButtonCode;
		
		debug=decVal;
		
		//Cross platform/multi-touch button controls
		
		 dirCode = rightUI.guiTexture.HitTest(Input.mousePosition);
		 decCode = leftUI.guiTexture.HitTest(Input.mousePosition);
		
			 isrightPressed = Input.GetKey(KeyCode.D);
			 isleftPressed = Input.GetKey(KeyCode.A);
			 resButtonCode = Input.GetKeyDown(KeyCode.Q);
		 
	// Each frame moves dirVal about halfway toward its goal: −1 for D alone, +1 for A alone, 0 for
	// both keys or neither.
	if(isrightPressed && isleftPressed)
	dirVal = Mathf.Lerp(dirVal,0,0.51f);
	else if(isrightPressed && !isleftPressed)
	dirVal = Mathf.Lerp(dirVal,-1,0.51f);
	else if(!isrightPressed && isleftPressed)
	dirVal = Mathf.Lerp(dirVal,1,0.51f);
	else
	dirVal = Mathf.Lerp(dirVal,0,0.51f);
	
		//Updating Custom UI variables
		carSpeed = gameObject.rigidbody.velocity.magnitude;
		// Pads the speed to three digits: 7.8 gives "007" and 45 gives "045".
		if(carSpeed < 10)
		{
			speedUI.text = "00";
			speedUI.text += Mathf.FloorToInt(carSpeed).ToString();
		}
		else if(carSpeed < 100)
		{
			speedUI.text = "0";
			speedUI.text += Mathf.FloorToInt(carSpeed).ToString();
		}
		else
		{
			speedUI.text = "";
			speedUI.text += Mathf.FloorToInt(carSpeed).ToString();
		}
		
		if(resButtonCode)
		{
			
			// Q only respawns if more than 3 seconds have passed since the last accepted request.
			if((Time.time-lastReq)>3)
			{lastReq = Time.time;
			Respawn();
			}
		}
		
		if(carSpeed < mySpecs.boostSpeed)
		EngineTorque = mySpecs.boostRPM;
		else
		EngineTorque = mySpecs.drivingRPM;
		
		// With positive throttle, drag rises with speed. dragMulti is set after this, so a change
		// takes effect on the next frame. Example: speed 50 and dragMulti 1 give drag 0.05, and
		// dragMulti 3 above maxSpeed triples that.
		if(decVal > 0)
		rigidbody.drag = rigidbody.velocity.magnitude * dragMulti/1000 ;
		else
		rigidbody.drag = rigidbody.velocity.magnitude/300 ;
		
		
		if(rigidbody.velocity.magnitude > mySpecs.maxSpeed)
		dragMulti = 3;
		else
		{
		dragMulti =1;
		}
		
		rpmSample =(FrontLeftWheel.rpm + FrontRightWheel.rpm)/2;
		// Engine rpm is the average front wheel rpm times the current gear ratio, and ShiftGears
		// reads it at once.
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm)/2 * GearRatio[CurrentGear];
		ShiftGears();
		
		
		// Example: EngineRPM 1500 against a max of 3000 gives a pitch of 1.5, capped at 2.5.
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1;
		if(audio.pitch>2.5f)
		audio.pitch = 2.5f;
		
		// Opposite signs of wheel spin and throttle mean the driver is asking to go the other way.
		// The front wheels brake and their motor torque is left as it was.
		if(FrontLeftWheel.rpm * decVal < 0)
		{
		rpm8times = true;
		FrontLeftWheel.brakeTorque = 160;
		FrontRightWheel.brakeTorque = 160;
		}
		else 
		{
		rpm8times = false;
		FrontLeftWheel.brakeTorque = 0;
		FrontRightWheel.brakeTorque = 0;
		
		// Motor torque is divided by the gear ratio, so lower ratios give more torque for the same
		// throttle.
		if(currentRPM<2060)
		{
		FrontLeftWheel.motorTorque = EngineTorque/GearRatio[CurrentGear] * decVal;
		FrontRightWheel.motorTorque = EngineTorque/GearRatio[CurrentGear] * decVal;
		}
		}
		
		// Steering lock is chosen in three speed bands from the specs and scaled by dirVal.
		if(rigidbody.velocity.magnitude < mySpecs.lowSpeed)
		{
		FrontLeftWheel.steerAngle = mySpecs.lowSpeedSteer * dirVal;
		FrontRightWheel.steerAngle = mySpecs.lowSpeedSteer * dirVal;
		}
		else if(rigidbody.velocity.magnitude < mySpecs.medSpeed)
		{
		FrontLeftWheel.steerAngle = mySpecs.medSpeedSteer * dirVal;
		FrontRightWheel.steerAngle = mySpecs.medSpeedSteer * dirVal;
		}
		else
		{
		FrontLeftWheel.steerAngle = mySpecs.highSpeedSteer * dirVal;
		FrontRightWheel.steerAngle = mySpecs.highSpeedSteer * dirVal;
		}

//CALCULATE DRIFT AND UPDATE DRIFT FIELDS

	if((isrightPressed && isleftPressed) || (dirCode && decCode) || !(isrightPressed || isleftPressed || dirCode || decCode))
			driftRod = Mathf.MoveTowards(driftRod,0,Time.deltaTime * 3);
		else if (dirCode || isrightPressed)
			driftRod-=Time.deltaTime ;
		else
			driftRod +=Time.deltaTime ;
		
	// Score grows by driftMultiplier per second only while the drift value is past ±0.6 and speed
	// is above 60. The drift sound eases toward volume 0.14 and cuts to 0 otherwise.
	if((driftRod>0.6f || driftRod<-0.6f) && gameObject.rigidbody.velocity.magnitude>60)
		{
		driftSoundSource1.volume = Mathf.Lerp(driftSoundSource1.volume,0.14f,2.7f*Time.deltaTime);
		driftScore += Time.deltaTime*driftMultiplier;
		
		}
		else
		driftSoundSource1.volume = 0;
	
	}
	
	
	/// <summary>
	/// Called every 0.15 s from Awake. It uses the same drift test as Update, fading the label in
	/// almost at once and out over about a second of scaled time.
	/// </summary>
	public void DriftUpdater()
	{
		if((driftRod>0.6f || driftRod<-0.6f) && gameObject.rigidbody.velocity.magnitude>60)
		{
		float alpha = Mathf.MoveTowards(driftTag.renderer.material.color.a,1,Time.deltaTime * Time.timeScale * 200);
		Color newColor = driftTag.renderer.material.color;
		newColor.a = alpha;
		driftTag.renderer.material.color = newColor;
		driftTag.text = "Drift XP : " + Mathf.RoundToInt(driftScore).ToString(); 
		}
		else
		{
		float alpha = Mathf.MoveTowards(driftTag.renderer.material.color.a,0,Time.deltaTime * Time.timeScale * 1);
		Color newColor = driftTag.renderer.material.color;
		newColor.a = alpha;
		driftTag.renderer.material.color = newColor;
		}
	}
	
	public void ShiftGears()
	{
		int newGear;
		
		// Above max rpm, the loop picks the first (lowest) gear index whose ratio keeps the
		// front-left wheel rpm below max. Below min rpm, it picks the highest index that lifts it
		// above min. If no gear fits, the gear stays.
		if ( EngineRPM >= MaxEngineRPM ) 
		{
			
			newGear = CurrentGear;
			for ( int i = 0; i < GearRatio.Length; i ++ ) 
			{
				if ( FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM ) 
				{
					newGear = i;
					break;
				}
			}
			
			CurrentGear = newGear;
		}
		
		if ( EngineRPM <= MinEngineRPM ) 
		{
			newGear = CurrentGear;
			
			
			for ( int j = GearRatio.Length-1; j >= 0; j -- ) 
			{
				if ( FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM ) 
				{
					newGear = j;
					break;
				}
			}
			
			CurrentGear = newGear;
		}
		
		// Between −0.2 and 0.2 throttle the gear label keeps its last text.
		if(decVal>0.2f)
		gearUI.text = (CurrentGear + 1).ToString();
		else if(decVal<-0.2f)
		gearUI.text = "r";
		
		
	}
	
	/// <summary>
	/// Passing a spawnPoint trigger saves the current pose as the new respawn point, and a
	/// reSpawner trigger sends the car back to the saved pose.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{
			if(other.gameObject.tag == "spawnPoint")
			{
			spawnPoint = this.transform.position;
			spawnRotation = this.transform.rotation;
			}
			else if (other.gameObject.tag == "reSpawner")
			 Respawn();
	}
	
	public float TellMaxSpeed()
	{
	return mySpecs.maxSpeed;
	}
	
	public void Respawn()
	{
		transform.position = spawnPoint;
		transform.rigidbody.velocity = new Vector3(0,0,0);
		transform.rotation = spawnRotation;
	}
	
	public float GetDriftScore()
	{
	return driftScore;
	}
	
	/// <summary>
	/// Coroutine; the drift label is hidden 1.5 seconds after it is started.
	/// </summary>
	public IEnumerator DisableDriftTag()
	{
		yield return new WaitForSeconds(1.5f);
		driftTag.renderer.enabled = false;
	}
	
	public void Awake()
	{
	InvokeRepeating("DriftUpdater",0.15f,0.15f);
	}
}
