/*
 * On each click, steps carIndex from 0 to 4 and back to 0, then moves the CameraParent camera, its
 * revolveCamera target and the window texture to that car.
 */
using UnityEngine;

public class CarTogglerUI : MonoBehaviour
{

	// Use this for initialization
	public int carIndex;
	public Transform[] target;
	public Transform cam;
	public GUITexture UITextureWindow;
	public Texture2D[] UITexture;
	void Start ()
	{
	cam = GameObject.Find("CameraParent").transform;
	carIndex = 0;
	}
	
	public void OnMouseDown()
	{
	Debug.Log("done");
	// Wraps after 4, so both arrays need five entries.
	if(carIndex==4)
	carIndex = 0;
	else
	carIndex = carIndex+1;
	
	cam.parent = target[carIndex];
	(cam.GetComponent(typeof(revolveCamera)) as revolveCamera).target = target[carIndex];
	UITextureWindow.texture = UITexture[carIndex];
	
	}
}
