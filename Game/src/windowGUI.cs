/*
 * Shows one texture from display at a time, keeping imageIndex between 0 and display.Length-1.
 * Each step hides the info object for the old index, shows the one for the new index and plays a
 * click. At either end it plays clickDenySfx and changes nothing.
 */
using UnityEngine;

public class windowGUI : MonoBehaviour {

	
	public Texture2D[] display;
	public int imageIndex;
	/// <summary>
	/// Indexed like display, so it needs at least as many entries.
	/// </summary>
	public GameObject[] infoParent;
	public AudioClip clickEffectSfx;
	public AudioClip clickDenySfx;
	
	// Use this for initialization
	void Start () {
		imageIndex=0;
		
		ChangeDisplay();
	}
	
	public void ChangeDisplay()
	{
		guiTexture.texture=display[imageIndex];
		CallInfoShow();
	}
	
	public void NextImage()
	{
		if(imageIndex<display.Length-1){
		// Hiding must happen before imageIndex changes, since CallInfoHide uses the current index.
		CallInfoHide();
			
			imageIndex+=1;
	ChangeDisplay();
	audio.PlayOneShot(clickEffectSfx);
		}
		else
			audio.PlayOneShot(clickDenySfx);
	}
	public void PreviousImage()
	{
		if(imageIndex>0){
		CallInfoHide();
			
			
			imageIndex-=1;
		ChangeDisplay();
		audio.PlayOneShot(clickEffectSfx);
		}
		else
			audio.PlayOneShot(clickDenySfx);
	}
	
	public void CallInfoShow()
	{
		((infoParentGUI)infoParent[imageIndex].GetComponent(typeof(infoParentGUI))).ShowInfo();
	}
	
	public void CallInfoHide()
	{
		((infoParentGUI)infoParent[imageIndex].GetComponent(typeof(infoParentGUI))).HideInfo();
	}
}
