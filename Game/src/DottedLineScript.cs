/*
 * Moves a GUI texture's horizontal pixel inset toward a random target by at most speed per frame.
 * Once within 4 pixels, it draws a new target -30 to 29 pixels away, retrying until the target
 * lies strictly between -400 and -200.
 */
using UnityEngine;

public class DottedLineScript : MonoBehaviour
{

	// Use this for initialization
	public float randomPosition;
	public float speed;
	void Start () 
	{
	GetRandomPosition();
	}
	
	// Update is called once per frame
	void Update () 
	{
	Rect inset = guiTexture.pixelInset;
	inset.x = Mathf.MoveTowards(guiTexture.pixelInset.x,randomPosition,speed);
	guiTexture.pixelInset = inset;
	
	if(Mathf.Abs(guiTexture.pixelInset.x - randomPosition) < 4)GetRandomPosition();
	}
	
	void GetRandomPosition()
	{
	float offset=Random.Range(-30,30);
	if(!(guiTexture.pixelInset.x+offset <= -400 || guiTexture.pixelInset.x+offset >= -200)){randomPosition = guiTexture.pixelInset.x+offset;return;}
	GetRandomPosition();
	}
}
