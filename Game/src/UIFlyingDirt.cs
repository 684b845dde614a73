/*
 * Scrolls this GUITexture right by Screen.width/rate pixels a second; the leader loops from
 * -width/2 to +width/2, a follower from -3*width/2 to -width/2, one screen behind.
 */
using UnityEngine;

public class UIFlyingDirt : MonoBehaviour
{

	// Use this for initialization
	public bool leader;
	public float speed;
	public float rate;
	public void Start ()
	{
	Rect inset = guiTexture.pixelInset;
	if(leader)inset.x=-Screen.width/2;
	else inset.x=-3*Screen.width/2;
	guiTexture.pixelInset = inset;
	speed = Screen.width/rate;
	}
	
	// Update is called once per frame
	public void Update ()
	{
	Rect inset = guiTexture.pixelInset;
	// Lerp clamps t to 1, so this just adds speed times deltaTime.
	inset.x = Mathf.Lerp(guiTexture.pixelInset.x,guiTexture.pixelInset.x+speed*Time.deltaTime,10);
	guiTexture.pixelInset = inset;
	if(leader)
	{if(guiTexture.pixelInset.x>Screen.width/2){inset = guiTexture.pixelInset;inset.x=-Screen.width/2;guiTexture.pixelInset = inset;}}
	else
	{if(guiTexture.pixelInset.x>-Screen.width/2){inset = guiTexture.pixelInset;inset.x=-3*Screen.width/2;guiTexture.pixelInset = inset;}}
	}
}
