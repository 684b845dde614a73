/*
 * Turns a group of menu children on or off: each child's GUIText, or else its GUITexture, plus any
 * UINodeSibling, timeToggler, CarTogglerUI, BackToMenu and openFacebook components, and cam when
 * car is set. Under the QuickRaceTrack root, showing tags this object playerTrack, and hiding with
 * true sets it back to Untagged.
 */
using UnityEngine;

public class UINodeParent : MonoBehaviour {

	public GameObject[] children;
	public bool car;
	public Camera cam;
	public void ShowChildren()
	{
	if(transform.root.gameObject.name=="QuickRaceTrack")gameObject.tag = "playerTrack";
	for(int i=0;i<children.Length;i++)
		{
		// A child that lacks a GUIText is taken to carry a GUITexture.
		if(children[i].GetComponent(typeof(GUIText)))children[i].guiText.enabled = true;
		else children[i].guiTexture.enabled = true;
		if(children[i].GetComponent(typeof(UINodeSibling)))(children[i].GetComponent(typeof(UINodeSibling)) as UINodeSibling).enabled=true;
		if(children[i].GetComponent(typeof(timeToggler)))(children[i].GetComponent(typeof(timeToggler)) as timeToggler).enabled=true;
		if(children[i].GetComponent(typeof(CarTogglerUI)))(children[i].GetComponent(typeof(CarTogglerUI)) as CarTogglerUI).enabled=true;
		if(children[i].GetComponent(typeof(BackToMenu)))(children[i].GetComponent(typeof(BackToMenu)) as BackToMenu).enabled=true;
		if(children[i].GetComponent(typeof(openFacebook)))(children[i].GetComponent(typeof(openFacebook)) as openFacebook).enabled=true;	
		if(car)cam.enabled=true;
		}
	}
	public void HideChildren(object recType)
	{
	// Only a boxed true matches, so HideChildren(false) from a track confirm keeps the playerTrack
	// tag.
	if(transform.root.gameObject.name=="QuickRaceTrack"&&object.Equals(recType,true))gameObject.tag = "Untagged";
	for(int i=0;i<children.Length;i++)
		{
		if(children[i].GetComponent(typeof(GUIText)))children[i].guiText.enabled = false;
		else children[i].guiTexture.enabled = false;
		if(children[i].GetComponent(typeof(UINodeSibling)))(children[i].GetComponent(typeof(UINodeSibling)) as UINodeSibling).enabled=false;
		if(children[i].GetComponent(typeof(timeToggler)))(children[i].GetComponent(typeof(timeToggler)) as timeToggler).enabled=false;
		if(children[i].GetComponent(typeof(CarTogglerUI)))(children[i].GetComponent(typeof(CarTogglerUI)) as CarTogglerUI).enabled=false;
		if(children[i].GetComponent(typeof(BackToMenu)))(children[i].GetComponent(typeof(BackToMenu)) as BackToMenu).enabled=false;
		if(children[i].GetComponent(typeof(openFacebook)))(children[i].GetComponent(typeof(openFacebook)) as openFacebook).enabled=false;	
		if(car)cam.enabled=false;
		}
	}
	public void CutOffLast()
	{
	// Overwrites the last entry with the one before it; that object is no longer toggled, the
	// length is unchanged, and at least two children are needed.
	children[children.Length-1] = children[children.Length-2];
	}
}
