/*
 * A clickable pause-menu item whose key picks the action. restart reloads the current scene;
 * retire destroys the named persistent manager objects and loads menuMain.
 */
using UnityEngine;

[System.Serializable]
public class pauseElement : MonoBehaviour
{

public string key ;

public virtual void  OnMouseDown (){
if (key =="restart")
	{
		// Time and audio are restored first because pauser sets timeScale to 0 and pauses audio
		// while the menu is shown.
		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.LoadLevel(Application.loadedLevelName);
	}
	else if (key == "retire")
	{
		Time.timeScale = 1;
		AudioListener.pause = false;
		if(GameObject.Find("carMan")) Destroy(GameObject.Find("carMan"));		
		if(GameObject.Find("soundMan")) Destroy(GameObject.Find("soundMan"));		
		if(GameObject.Find("raceMan")) Destroy(GameObject.Find("raceMan"));		
		if(GameObject.Find("videoMan")) Destroy(GameObject.Find("videoMan"));		
		if(GameObject.Find("zzSTART"))	Destroy(GameObject.Find("zzSTART"));	
		Application.LoadLevel("menuMain");
	}
}
public virtual void  Main (){
}
}
