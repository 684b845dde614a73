/*
 * Quits the application when this object is clicked.
 */
using UnityEngine;

public class No : MonoBehaviour {

	public void OnMouseDown()
	{
	Application.Quit();
	}
}
