using UnityEngine;

public class engineSoundOFF : MonoBehaviour {

	public GUIText disp;
	public Rigidbody car;
	
	// Update is called once per frame
	void Update () {
		disp.text = car.velocity.magnitude+"";
	}
}
