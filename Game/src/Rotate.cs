using UnityEngine;

public class Rotate : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	transform.Rotate(0,75*Time.deltaTime,0);
	}
}
