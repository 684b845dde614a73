/*
 * Each frame projects globalPoint into this camera's screen space and moves the gun GUITexture
 * there, measured from the camera's centre.
 */
using UnityEngine;

public class GUItag : MonoBehaviour {

	// Use this for initialization
	public Transform globalPoint;
	public Vector2 localPoint;
	public GUITexture gun;
	public float constV;
	public int widthOS;
	public int heightOS;
	void Start () {
		widthOS = Screen.width;
		heightOS = Screen.height;
	}
	
	// Update is called once per frame
	void Update () {
		localPoint = camera.WorldToScreenPoint(globalPoint.transform.position);
		Debug.Log(localPoint.x+"   "+localPoint.y);
		Rect inset = gun.guiTexture.pixelInset;
		// For example, screen x 600 on a 1024-wide camera gives inset x 88.
		inset.x = localPoint.x-camera.pixelWidth/2;
		gun.guiTexture.pixelInset = inset;
		inset = gun.guiTexture.pixelInset;
		inset.y = localPoint.y-camera.pixelHeight/2;
		gun.guiTexture.pixelInset = inset;
	}
}
