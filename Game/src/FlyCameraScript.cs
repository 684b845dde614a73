using UnityEngine;

public class FlyCameraScript : MonoBehaviour
{

	// Use this for initialization
	public float speed;
	
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		if(Input.touchCount>0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
			Vector2 posTouch = Input.GetTouch(0).deltaPosition;
			transform.Translate(Vector3.forward*posTouch.y*speed);
			transform.Rotate(0,posTouch.x*speed,0);
			}
		}
	
	}
}
