/*
 * Sets this GUI texture's width to the share of the level the car has covered, out of 500 pixels.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class distanceUIshow : MonoBehaviour
{
	public GameObject car;
	public float totalDist;
	public float preDist;

	public virtual  IEnumerator Start()
	{
		// After two seconds, finds the Player and sets the length: 3575 for finland, 4384
		// otherwise.
		yield return new WaitForSeconds(2);
		car=GameObject.FindWithTag("Player");
		if(Application.loadedLevelName=="finland")
			totalDist=3575;
		else
			totalDist=4384;
	}

	public virtual  void SetGUI()
	{
		// Example: totalDist 4384 and distleft 1096 give 500 * 3288 / 4384 = 375 pixels.
		float newWidth=500*(totalDist-((nodeSearch)(car.GetComponent(typeof(nodeSearch)))).distleft)/totalDist;
		Rect inset=this.guiTexture.pixelInset;
		inset.width=newWidth;
		guiTexture.pixelInset=inset;
	}

	public virtual void Awake()
	{
		// SetGUI first runs 3 seconds in, then every 2 seconds.
		InvokeRepeating("SetGUI",3,2);
	}
}
