/*
 * Quits the application when this object is clicked.
 */
using UnityEngine;

public class ExitAd : MonoBehaviour {

	public void OnMouseDown()
	{
	Application.Quit();
	}
}
