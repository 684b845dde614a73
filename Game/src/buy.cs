/*
 * Holds a message string as a field; its click handler has no body.
 */
using UnityEngine;

public class buy : MonoBehaviour {

	public string msg;
	public void OnMouseDown()
{
}
}
