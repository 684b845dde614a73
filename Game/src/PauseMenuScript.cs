/*
 * Escape toggles pause. Pause freezes time, shows the pause textures and background, and disables
 * the speedometer and secondaryCam; Resume reverses each of these.
 */
using UnityEngine;

public class PauseMenuScript : MonoBehaviour {

	
	public GUITexture[] textures;
	public GUITexture bg;
	public bool paused;
	public engineSoundOFF speedometer;
	public Camera secondaryCam;
	// Use this for initialization
	void Start () {
	
		paused=false;
	}
	
	// Update is called once per frame
	void Update () {
	
		// The else-if keeps one key press from pausing and resuming in the same frame, since Pause
		// sets paused to true.
		if(Input.GetKeyDown(KeyCode.Escape) && !paused)
		{
			
			Pause();
				
		}
		else
		if(Input.GetKeyDown(KeyCode.Escape) && paused==true)
		{
			Resume();
		}
	
	}
	
	public void Pause()
	{
		Time.timeScale=0;
			
			for(int i=0; i<textures.Length; i++)
				textures[i].enabled=true;
			
			bg.enabled=true;
			
			speedometer.enabled=false;
			
			paused=true;
			
			secondaryCam.enabled=false;
	}
	
	
	public void Resume()
	{
		// Resume always sets timeScale to 1, whatever its value was before Pause.
		Time.timeScale=1;
			
			for(int i=0; i<textures.Length; i++)
				textures[i].enabled=false;
			
			bg.enabled=false;
			speedometer.enabled=true;
			paused=false;
			secondaryCam.enabled=true;
	}
}
