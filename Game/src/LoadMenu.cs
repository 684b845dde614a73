/*
 * After 6 seconds Start sets fadeDalvira and clears inGame. After another 5.5 seconds (11.5 in
 * all), a click on this object loads the Menu scene.
 */
using UnityEngine;
using System.Collections;


public class LoadMenu : MonoBehaviour {

	
	public Texture2D gameLogo;
	public bool fadeDalvira;
	public bool inGame;
	public bool touchable=false;
	
	// Use this for initialization
	IEnumerator Start () {
	
				
				yield return new WaitForSeconds(6);
				
				fadeDalvira=true;
				inGame=false;

			
			yield return new WaitForSeconds(5.5f);
				
				touchable=true;
				
	}
	
	void OnMouseDown () {
	if(touchable)
		{
		Application.LoadLevel("Menu");
		}
	}
}
