/*
 * Keeps the chosen track index across levels. Every 0.5 s it copies source.imageIndex into track,
 * and Report passes it to the STARTRallyScript on zzSTART.
 */
using UnityEngine;

public class raceManScript : MonoBehaviour {

	public int track;
	public windowGUI source;
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(transform.gameObject);
		track=0;
	}
	
	public void saveTrack()
	{
		track=source.imageIndex;
	}
	
	public void Report()
	{
		((STARTRallyScript)GameObject.Find("zzSTART").GetComponent(typeof(STARTRallyScript))).track=track;
	}
	
	void Awake () {
		InvokeRepeating("saveTrack", 0.5f, 0.5f);
	}
}
