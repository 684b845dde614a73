/*
 * Hides three GUITextures at start and shows them again when this object is clicked.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	public GUITexture[] gui;
	public void OnMouseDown()
	{
	gui[0].enabled = true;
	gui[1].enabled = true;
	gui[2].enabled = true;
	}

	public void Start()
	{
	gui[0].enabled = false;
	gui[1].enabled = false;
	gui[2].enabled = false;
	}
}
