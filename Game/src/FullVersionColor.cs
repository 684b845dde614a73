/*
 * Pulses this GUITexture's colour between c1 and c2: each channel is c1 plus the absolute sine of
 * time times speed, times the c2 minus c1 gap stored at start.
 */
using UnityEngine;

public class FullVersionColor : MonoBehaviour
{

	// Use this for initialization
	public Color c1;
	public Color c2;
	public float speed;
	private float dR;
	private float dG;
	private float dB;
	void Start ()
	{dR = c2.r - c1.r;
	dG = c2.g - c1.g;
	dB = c2.b - c1.b;Debug.Log(dG+"");  }
	
	// Update is called once per frame
	void Update () 
	{
	Color col = guiTexture.color;
	// When the sine is 0.5, red sits halfway from c1.r to c2.r.
	col.r = c1.r+Mathf.Abs(Mathf.Sin(Time.time*speed))*dR;
	guiTexture.color = col;
	col = guiTexture.color;
	col.g = c1.g+Mathf.Abs(Mathf.Sin(Time.time*speed))*dG;
	guiTexture.color = col;
	col = guiTexture.color;
	col.b = c1.b+Mathf.Abs(Mathf.Sin(Time.time*speed))*dB;
	guiTexture.color = col;
	}
	}
