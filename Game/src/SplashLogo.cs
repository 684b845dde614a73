/*
 * Plays the startup splash. It shows dalviraLogo and fades the fader in for 0.5 s, then swaps to
 * gameLogo and fades out, and loads Menu 2.5 s later (3.5 s after start). Start only sets the
 * flags; Update moves the alpha.
 */
using UnityEngine;
using System.Collections;

public class SplashLogo : MonoBehaviour {

	public Texture2D gameLogo;
	public Texture2D dalviraLogo;
	public GUITexture fader;
	
	public bool fadeIn;
	public bool fadeOut;
	
	// Use this for initialization
	IEnumerator Start () {
	guiTexture.texture=dalviraLogo;
	
		yield return new WaitForSeconds(0.5f);
		fadeIn=true;
	
		yield return new WaitForSeconds(0.5f);
		guiTexture.texture=gameLogo;
		fadeIn=false;
		fadeOut=true;
		
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel("Menu");
	}
	
	// Update is called once per frame
	void Update () {
		if(fadeOut)
		{
		// Alpha moves 2 per second, so a full fade between 0 and 1 takes 0.5 s. fadeIn and fadeOut
		// are never true at the same time.
		float alpha = Mathf.MoveTowards(fader.color.a,0,Time.deltaTime*2);
		Color color = fader.color;
		color.a = alpha;
		fader.color = color;
		}
		
		if(fadeIn)
		{
		float alpha = Mathf.MoveTowards(fader.color.a,1,Time.deltaTime*2);
		Color color = fader.color;
		color.a = alpha;
		fader.color = color;
		}
	}
}
