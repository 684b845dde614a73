/*
 * When the player, or an object whose root is named XUV(Clone), enters this trigger, it asks
 * wayView to show direction code wayDir, but only the first time.
 */
using UnityEngine;

[System.Serializable]
public class wayTeller : MonoBehaviour 
{
	
	public int wayDir;
	public GameObject wayView;
	public bool used;
	public virtual void OnTriggerEnter( Collider other  )
	{
		if ( other.transform.root.gameObject.tag == "Player" || other.transform.root.gameObject.name == "XUV(Clone)")
		{
			if ( !used)
			{
				// This is set before the display is asked, so if DisplayWay is busy the hint is
				// dropped and is not tried again.
				used = true;
				StartCoroutine( (( wayView.GetComponent( typeof(wayViewScript) )  as wayViewScript)).DisplayWay( wayDir ) );
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
