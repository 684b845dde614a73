/*
 * Drives menu navigation on mouse release: plays a click sound, hides myParent's children, then
 * shows nextParent's. For a starter button it also calls StartOff on the RaceManager's
 * RaceManagerScript3 and hides the EraseBeforerace textures. Both click sources are looked up by
 * name at start.
 */
using UnityEngine;

public class UINodeSibling : MonoBehaviour
{
	//===========================================================	
	
	public GUIText debugReporter;
	public string debugReport;
	public GameObject myParent;
	public GameObject nextParent;
	public bool isTrackConfirm;
	public bool starter;
	public AudioSource clickSoundEmitter1;
	public AudioSource clickSoundEmitter2;
	//see they toggle controller in UINodeParent!
	
	public void Start()
	{
		clickSoundEmitter1 = GameObject.Find("clickSound1").GetComponent(typeof(AudioSource)) as AudioSource;
		clickSoundEmitter2 = GameObject.Find("clickSound2").GetComponent(typeof(AudioSource)) as AudioSource;
	}
	public void OnMouseUp ()
	{
	if(gameObject.name=="back")clickSoundEmitter1.Play();
	else clickSoundEmitter2.Play();

	// A track-confirm button passes false, so the playerTrack tag that ShowChildren set stays on
	// the track node.
	if(myParent!=null){if(isTrackConfirm)(myParent.GetComponent(typeof(UINodeParent)) as UINodeParent).HideChildren(false);
	else (myParent.GetComponent(typeof(UINodeParent)) as UINodeParent).HideChildren(true);}
	if(nextParent!=null)(nextParent.GetComponent(typeof(UINodeParent)) as UINodeParent).ShowChildren();
	if(starter){(GameObject.Find("RaceManager").GetComponent(typeof(RaceManagerScript3)) as RaceManagerScript3).StartOff();(this.GetComponent(typeof(EraseBeforerace)) as EraseBeforerace).Starting();}
	}
}
