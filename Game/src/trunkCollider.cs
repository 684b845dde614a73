/*
 * At start, either shortens every child's CapsuleCollider to two thirds of its height with the
 * bottom kept in place, or, when rescale is off, destroys those colliders.
 */
using UnityEngine;

public class trunkCollider : MonoBehaviour {

	// Use this for initialization
	public bool rescale;
	
	void Start () 
	{
		if(rescale)
		{
		for(int i = 0; i < transform.childCount;i++)
			{
			float height = (transform.GetChild(i).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).height;
			float newHeight = 2*height/3;
			(transform.GetChild(i).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).height = newHeight;
			// For example, height 6 becomes 4 and the centre drops by 1, so the bottom stays 3
			// below the old centre.
			float centreY = (transform.GetChild(i).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).center.y - (height - newHeight)/2;
			Vector3 centre = (transform.GetChild(i).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).center;
			centre.y = centreY;
			(transform.GetChild(i).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).center = centre;
			}
		}
		else
		{
		for(int i = 0; i < transform.childCount; i++)Destroy(transform.GetChild(i).gameObject.GetComponent(typeof(CapsuleCollider)) as CapsuleCollider);
		}
	}
	

}
