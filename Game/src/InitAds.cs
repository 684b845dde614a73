using UnityEngine;

public class InitAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
}
