/*
 * Runs one timed race: it spawns the player's chosen car, sets it up for day or night, starts the
 * clock after a fixed countdown and turns elapsed, checkpoint and finish times into text and
 * scores. Start reads the car number and time of day from the RaceManager object, and Update only
 * counts time once Start's wait ends. SetCheckPoint1, SetCheckPoint2 and StopRace capture times as
 * the race goes, while GiveCP1, GiveCP2 and GiveVictory are read afterwards to fill the score
 * fields. Every time string uses the form "minutes : seconds : tenths" with no zero padding.
 */
using UnityEngine;
using System.Collections;

	public class OrganiserScript : MonoBehaviour
	{
		public GameObject[] carList;
		
		public float timePassed;
		public GUIText timePassedUI;
		
		public float cp1time;
		public GUIText cp1ui;
		
		public float cp2time;
		public GUIText cp2ui;
		
		/// <summary>
		/// Target time in seconds that the score formulas compare against; ttbui only shows a fixed
		/// text for it.
		/// </summary>
		public float ttb;
		public GUIText ttbui;
		
		public bool raceStarted;
		
		public GameObject playerCar;
		
		public float cp1Score;
		public float cp2Score;
		public float finishScore;
		public float grandScore;
		
		public float timeScoreMultiplier;
	public IEnumerator Start()
	{
	raceStarted = false;
		string stageName = Application.loadedLevelName;
		
		// Stage names are compared case-sensitively, and any other stage leaves the target label
		// unchanged.
		if(stageName == "Norway")
		ttbui.text = "1 : 48 : 1";
		else if(stageName == "finland")
		ttbui.text = "1 : 23 : 6";
		else if(stageName == "canyon")
		ttbui.text = "2 : 2 : 3";
		
		RaceManagerScript3 raceManager = GameObject.Find("RaceManager").GetComponent(typeof(RaceManagerScript3)) as RaceManagerScript3;
		int car = raceManager.GiveCarNo();
	
		int timeIndex = raceManager.GiveTime() == "night" ? 1 : 0;
		
		Transform instantiatePointXUV = GameObject.FindWithTag("instPointXUV").transform;
		Transform instantiatePointNormal = GameObject.FindWithTag("instPointNormal").transform;
		Transform instantiatePointSubaru = GameObject.FindWithTag("instPointSubaru").transform;
		
		// Cars 0 and 3 spawn at the XUV point, and car 4 uses the XUV position with the Subaru
		// rotation. Every other number spawns at the normal point. The car number also indexes
		// carList, so it must be below its length.
		if(car != 0 && car != 4 && car!=3)
		playerCar = (GameObject)GameObject.Instantiate(carList[car], instantiatePointNormal.position, instantiatePointNormal.localRotation);
		else if(car == 0 || car==3)
		playerCar = (GameObject)GameObject.Instantiate(carList[car], instantiatePointXUV.position, instantiatePointXUV.localRotation);
		else
		playerCar = (GameObject)GameObject.Instantiate(carList[car], instantiatePointXUV.position, instantiatePointSubaru.localRotation);
		
	if(timeIndex == 0)
	{
	// The carCustomise component sits either on the spawned root or on its first child.
	if(playerCar.GetComponent("carCustomise"))
	{
	StartCoroutine((playerCar.GetComponent("carCustomise") as carCustomise).SetForDay());
	}
	else
	{
	StartCoroutine((playerCar.transform.GetChild(0).GetComponent("carCustomise") as carCustomise).SetForDay());
	}
	}
	else
	{
	if(playerCar.GetComponent("carCustomise"))
	{
	StartCoroutine((playerCar.GetComponent("carCustomise") as carCustomise).SetForNight());
	}
	else
	{
	StartCoroutine((playerCar.transform.GetChild(0).GetComponent("carCustomise") as carCustomise).SetForNight());
	}
	}
		
		// The clock only starts 11.5 seconds after the scene starts, so Update shows nothing until
		// then.
		yield return new WaitForSeconds(11.5f);
		raceStarted = true;
	}
	
	public void Update()
	{
		if(raceStarted)
		{
		timePassed+=Time.deltaTime;
		
		// Example: 125.37 s gives 2 minutes, 125.37 % 60 = 5.37, so 5 seconds, and 0.37 × 10 =
		// 3.7, so 3 tenths, shown as "2 : 5 : 3".
		double minutes = timePassed/60;
		minutes=Mathf.FloorToInt((float)minutes);
		
		double seconds = timePassed%60;
		seconds=Mathf.FloorToInt((float)seconds);
		
		double tenths = timePassed - minutes*60 - seconds;
		tenths = Mathf.FloorToInt((float)(tenths*10));
		
		timePassedUI.text =  minutes.ToString() + " : " + seconds.ToString() + " : " + tenths.ToString();
		}
	}

	/// <summary>
	/// Stores the clock value when the first checkpoint is reached and shows it at once.
	/// </summary>
	public void SetCheckPoint1()
	{
		cp1time = timePassed;
		
		double minutes = cp1time/60;
		minutes=Mathf.FloorToInt((float)minutes);
		
		double seconds = cp1time%60;
		seconds=Mathf.FloorToInt((float)seconds);
		
		double tenths = cp1time - minutes*60 - seconds;
		tenths = Mathf.FloorToInt((float)(tenths*10));
		
		cp1ui.text =  minutes.ToString() + " : " + seconds.ToString() + " : " + tenths.ToString();
	}
	
	public void SetCheckPoint2()
	{
		cp2time = timePassed;
		
		double minutes = cp2time/60;
		minutes=Mathf.FloorToInt((float)minutes);
		
		double seconds = cp2time%60;
		seconds=Mathf.FloorToInt((float)seconds);
		
		double tenths = cp2time - minutes*60 - seconds;
		tenths = Mathf.FloorToInt((float)(tenths*10));
		
		cp2ui.text =  minutes.ToString() + " : " + seconds.ToString() + " : " + tenths.ToString();
	}
	
	/// <summary>
	/// Returns the final time and stops Update from adding any more time.
	/// </summary>
	public string StopRace()
	{
		double minutes = timePassed/60;
		minutes=Mathf.FloorToInt((float)minutes);
		
		double seconds = timePassed%60;
		seconds=Mathf.FloorToInt((float)seconds);
		
		double tenths = timePassed - minutes*60 - seconds;
		tenths = Mathf.FloorToInt((float)(tenths*10));
		
		raceStarted = false;
	
		return ( minutes.ToString() + " : " + seconds.ToString() + " : " + tenths.ToString() );
	}
	
	public string GiveCP1()
	{
		double minutes = cp1time/60;
		minutes=Mathf.FloorToInt((float)minutes);
		
		double seconds = cp1time%60;
		seconds=Mathf.FloorToInt((float)seconds);
		
		double tenths = cp1time - minutes*60 - seconds;
		tenths = Mathf.FloorToInt((float)(tenths*10));
		
		// The score uses the race clock at the moment of this call, not cp1time. Example: ttb 100,
		// timePassed 30 and multiplier 10 give (33 − 30) × 10 = 30. Any clock above 40 gives 0.
		if(timePassed <= ttb*0.4f)
		cp1Score = (ttb*0.33f - (timePassed))*timeScoreMultiplier;
		else
		cp1Score = 0;
	
		return ( minutes.ToString() + " : " + seconds.ToString() + " : " + tenths.ToString() );
	}
	
	public string GiveCP2()
	{
		double minutes = cp2time/60;
		minutes=Mathf.FloorToInt((float)minutes);
		
		double seconds = cp2time%60;
		seconds=Mathf.FloorToInt((float)seconds);
		
		double tenths = cp2time - minutes*60 - seconds;
		tenths = Mathf.FloorToInt((float)(tenths*10));
		// Example: ttb 90, timePassed 50 and multiplier 10 give (60 − 50) × 10 = 100. A clock
		// above 67.5 gives 0.
		if(timePassed <= ttb*0.75f)
		cp2Score = ((2*ttb/3) - (timePassed))*timeScoreMultiplier;
		else
		cp2Score = 0;
		return ( minutes.ToString() + " : " + seconds.ToString() + " : " + tenths.ToString() );
	}
	
	public bool GiveVictory()
	{
		// Finishing over the target time gives a flat 1000 and returns false. Finishing under it
		// gives (ttb − timePassed) × multiplier and returns true. Both add the car's drift score
		// to grandScore.
		if(timePassed > ttb)
		{
		finishScore = 1000;
		grandScore = finishScore + (playerCar.GetComponent(typeof(PlayerCar_Script1)) as PlayerCar_Script1).GetDriftScore() ;
		return false;
		}
		else
		{
		finishScore = (ttb - timePassed)*timeScoreMultiplier;
		grandScore = finishScore + (playerCar.GetComponent(typeof(PlayerCar_Script1)) as PlayerCar_Script1).GetDriftScore() ;
		return true;
		}
	}
	
	public int GiveDriftScore()
	{
		return Mathf.RoundToInt((playerCar.GetComponent(typeof(PlayerCar_Script1)) as PlayerCar_Script1).GetDriftScore());
	}

	/// <summary>
	/// Only holds a value after GiveVictory has set finishScore.
	/// </summary>
	public int GiveTimeScore()
	{
		return Mathf.RoundToInt(finishScore);
	}
	}
