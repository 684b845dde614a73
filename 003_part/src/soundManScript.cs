using UnityEngine;

public class soundManScript : MonoBehaviour {

	public float sfxVol;
	public float musicVol;
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(transform.gameObject);
		
		if(GameObject.Find(gameObject.name) == gameObject)
	    return;
 
  		Destroy(transform.gameObject);
	}
	
	public void Report()
	{
		((STARTRallyScript)GameObject.Find("zzSTART").GetComponent(typeof(STARTRallyScript))).sfx=(int)sfxVol;
		((STARTRallyScript)GameObject.Find("zzSTART").GetComponent(typeof(STARTRallyScript))).music=(int)musicVol;
	}
}
