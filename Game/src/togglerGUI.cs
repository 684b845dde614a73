/*
 * A click steps the linked windowGUI forward when dir is "right" and back for any other value.
 */
using UnityEngine;

public class togglerGUI : MonoBehaviour {

	
	public string dir;
	public GameObject correspondingWindow;
	
	void OnMouseDown () {
		if(dir=="right")
		((windowGUI)correspondingWindow.GetComponent(typeof(windowGUI))).NextImage();
		else
			((windowGUI)correspondingWindow.GetComponent(typeof(windowGUI))).PreviousImage();
	}
}
