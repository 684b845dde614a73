using UnityEngine;

public class soundManScript : MonoBehaviour {

	public float sfxVol;
	public float musicVol;
	// the manager kept across levels: the first one started
	static GameObject kept;
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(transform.gameObject);
		
		if(!kept)
			kept = gameObject;
		if(kept == gameObject)
	    return;
 
  		Destroy(transform.gameObject);
	}
	
	public void Report()
	{
		((STARTRallyScript)GameObject.Find("zzSTART").GetComponent(typeof(STARTRallyScript))).sfx=(int)sfxVol;
		((STARTRallyScript)GameObject.Find("zzSTART").GetComponent(typeof(STARTRallyScript))).music=(int)musicVol;
	}
}
