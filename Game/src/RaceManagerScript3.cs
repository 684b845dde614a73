using UnityEngine;

/// <summary>
/// Turns menu choices into a race. StartOff reads the track from the name of the object tagged
/// playerTrack and the car from the name of the main camera's parent, then loads the matching
/// scene. It also records day or night from the object tagged playerTime. The object survives level
/// loads, so GiveCarNo and GiveTime can be read in the race scene.
/// </summary>
public class RaceManagerScript3 : MonoBehaviour {

	public int car;
	public int time;
	
	public RaceManagerScript3()
	{
	// -1 means no usable car; StartOff loads no scene while car is -1.
	car=-1;
	}
	
	// Use this for initialization
	void Start () {
			DontDestroyOnLoad(transform.gameObject);
	}
	
	public void StartOff()
	{
		int track;
		// canyonBG gives 0, forestBG gives 1, and any other name gives 2, which loads Norway.
		if(GameObject.FindWithTag("playerTrack").name=="canyonBG")
			track = 0;
		else
		if(GameObject.FindWithTag("playerTrack").name=="forestBG")
			track = 1;
		else
			track = 2;
		
		
		
		if(GameObject.FindWithTag("MainCamera").transform.parent.gameObject.name=="XUVSIGHT")
			car = 0;
		else
		if(GameObject.FindWithTag("MainCamera").transform.parent.gameObject.name=="CELICASIGHT")
			car = 1;
		else
		if(GameObject.FindWithTag("MainCamera").transform.parent.gameObject.name=="FOCUSSIGHT")
			car = 2;
		else
		if(GameObject.FindWithTag("MainCamera").transform.parent.gameObject.name=="FERRARISIGHT"){
			// Cars 3 and 4 are chosen only when the PlayerPrefs key _dalvikNativeMan holds 1;
			// otherwise car becomes -1. If no sight name matches, car keeps its previous value.
			if(PlayerPrefs.GetInt("_dalvikNativeMan")==1)
			car = 3;
			else
			car = -1;}
		else
		if(GameObject.FindWithTag("MainCamera").transform.parent.gameObject.name == "SUBARUSIGHT"){
			if(PlayerPrefs.GetInt("_dalvikNativeMan")==1)
			car = 4;
			else
			car = -1;}
		
		
		if(track==0 && car!=-1)
			Application.LoadLevel("canyon");
		else
		if(track==1 && car!=-1)
			Application.LoadLevel("finland");
		else
		if(car!=-1)
			Application.LoadLevel("Norway");
			
		Debug.Log(GameObject.FindWithTag("playerTime").name);
			// If the name matches neither box, time keeps its old value, which starts at 0 and so
			// reads as day.
			if(GameObject.FindWithTag("playerTime").name == "dayBox")
			time = 0;
		else
		if(GameObject.FindWithTag("playerTime").name == "nightBox")
			time = 1;
			
			Debug.Break();
	}
	
	public int GiveCarNo()
	{
	return car;
	}
	
	public string GiveTime()
	{
		// Any value other than 0 gives night.
		if(time==0)
	return "day";
		else
		return "night";
	}
}
