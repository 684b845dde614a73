using UnityEngine;

public class engineSoundOFF : MonoBehaviour {

	public GUIText disp;
	public Rigidbody car;
	
	// Update is called once per frame
	void Update () {
		if(!car && GameObject.FindWithTag("Player"))
			car = GameObject.FindWithTag("Player").rigidbody;
		if(car)
			disp.text = car.velocity.magnitude+"";
	}
}
