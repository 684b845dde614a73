/*
 * Holds draw and detail distances across levels, and Report copies them onto the STARTRallyScript
 * of zzSTART.
 */
using UnityEngine;

public class videoManScript : MonoBehaviour {

	public float drawDistance;
	public float detailDistance;
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(transform.gameObject);
		
		// Keeps this object only when a lookup by its own name returns it; any other copy destroys
		// itself.
		if(GameObject.Find(gameObject.name) == gameObject)
	    return;
 
  		Destroy(transform.gameObject);
	}
	
	public void Report()
	{
		((STARTRallyScript)GameObject.Find("zzSTART").GetComponent(typeof(STARTRallyScript))).draw=(int)drawDistance;
		((STARTRallyScript)GameObject.Find("zzSTART").GetComponent(typeof(STARTRallyScript))).detail=(int)detailDistance;
	}
}
