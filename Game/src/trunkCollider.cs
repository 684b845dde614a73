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
			float a = (transform.GetChild(i).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).height;
			float b = 2*a/3;
			(transform.GetChild(i).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).height = b;
			float c = (transform.GetChild(i).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).center.y - (a - b)/2;
			Vector3 d = (transform.GetChild(i).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).center;
			d.y = c;
			(transform.GetChild(i).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).center = d;
			}
		}
		else
		{
		for(int i = 0; i < transform.childCount; i++)Destroy(transform.GetChild(i).gameObject.GetComponent(typeof(CapsuleCollider)) as CapsuleCollider);
		}
	}
	

}
