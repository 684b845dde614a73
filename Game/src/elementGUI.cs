/*
 * Animates one menu button between two screen rectangles and links menu pages. A click sets
 * standby, or loads nextScene when link is set. Update eases the GUITexture's pixelInset toward
 * standbyRect and hides sibling buttons through parentGUI. On arrival it asks nextParent to reset
 * its children; those go busy, ease toward busyRect, then make myBack's backGUI busy. With
 * justToggle, each move becomes a plain show or hide of the texture.
 */
using UnityEngine;

public class elementGUI : MonoBehaviour {
	
	public Rect busyRect;
	public Rect standbyRect;
	public bool nothingBeyond=false; //to determine if its a back button or a main page button
	public bool link=false; //navigate to a new level
	public string nextScene;
	public bool justToggle;
	public bool beenClicked;
	public GameObject myBack;
	public float moveRate;
	public int childIndex;
	public GameObject nextParent;
	public state myState;
	
	// Use this for initialization
	void Start () {
	myState=state.idle;
	beenClicked=false;

	}

		
	/// <summary>
	/// Buttons with nothingBeyond set ignore clicks here.
	/// </summary>
	void OnMouseDown () {
	if(nothingBeyond==false)
	{
            if (link == false)
            {
                Stand();
            }
		else
		{
			Application.LoadLevel(nextScene);
		}
	}
	}

	public void Stand()
	{
		myState=state.standingby;
	}
	
	public void Busy()
	{
		myState=state.busying;
	}
	// Update is called once per frame
	void Update () {
		// With justToggle the state stays busying, so the texture is shown and backGUI.Busy is
		// called again on every frame.
		if(myState==state.busying){
				if(justToggle==true)
				{
					guiTexture.enabled=true;
					
					((backGUI)myBack.GetComponent(typeof(backGUI))).Busy();
					return;
				}
			else
			{
			// Each Lerp covers the fraction deltaTime*moveRate of the remaining gap. For example,
			// moveRate 5 at 0.02 s per frame moves 10%, so a 100 px gap becomes 90, then 81. The
			// gap shrinks but never closes, hence the 3 px test and the Equate snap below; a
			// fraction of 1 or more jumps straight to the target.
			float newX = Mathf.Lerp(guiTexture.pixelInset.x , busyRect.x, Time.deltaTime*moveRate);
			// pixelInset is a struct property, so it must be copied, changed and assigned back;
			// changing only the copy would not move the texture.
			Rect inset = guiTexture.pixelInset;
			inset.x = newX;
			guiTexture.pixelInset = inset;
			
			float newY = Mathf.Lerp(guiTexture.pixelInset.y , busyRect.y, Time.deltaTime*moveRate);
			inset = guiTexture.pixelInset;
			inset.y = newY;
			guiTexture.pixelInset = inset;
				
			float newWidth = Mathf.Lerp(guiTexture.pixelInset.width, busyRect.width, Time.deltaTime*moveRate);
			inset = guiTexture.pixelInset;
			inset.width = newWidth;
			guiTexture.pixelInset = inset;
			
			float newHeight = Mathf.Lerp(guiTexture.pixelInset.height, busyRect.height, Time.deltaTime*moveRate);
			inset = guiTexture.pixelInset;
			inset.height = newHeight;
			guiTexture.pixelInset = inset;
			
			// Only the x and y distance is tested; width and height may still differ here and are
			// set exactly by Equate.
			if( Mathf.Abs(Mathf.Sqrt( (guiTexture.pixelInset.x - busyRect.x)*(guiTexture.pixelInset.x - busyRect.x) +(guiTexture.pixelInset.y - busyRect.y)*(guiTexture.pixelInset.y - busyRect.y)   )) <3)
			{
				myState=state.idle;
				Equate(busyRect);
				((backGUI)myBack.GetComponent(typeof(backGUI))).Busy();
			}
			}
			
		}
		
		if(myState==state.standingby){ 
			if(justToggle==true)
			{
				guiTexture.enabled=false;
				return;
			}
			else
			{
			float newX = Mathf.Lerp(guiTexture.pixelInset.x , standbyRect.x, Time.deltaTime*moveRate);
			Rect inset = guiTexture.pixelInset;
			inset.x = newX;
			guiTexture.pixelInset = inset;
			
			float newY = Mathf.Lerp(guiTexture.pixelInset.y , standbyRect.y, Time.deltaTime*moveRate);
			inset = guiTexture.pixelInset;
			inset.y = newY;
			guiTexture.pixelInset = inset;
				
			float newWidth = Mathf.Lerp(guiTexture.pixelInset.width, standbyRect.width, Time.deltaTime*moveRate);
			inset = guiTexture.pixelInset;
			inset.width = newWidth;
			guiTexture.pixelInset = inset;
			
			float newHeight = Mathf.Lerp(guiTexture.pixelInset.height, standbyRect.height, Time.deltaTime*moveRate);
			inset = guiTexture.pixelInset;
			inset.height = newHeight;
			guiTexture.pixelInset = inset;
			
			((parentGUI)transform.parent.gameObject.GetComponent(typeof(parentGUI))).HideAllButOne(childIndex);
			
			if( Mathf.Abs(Mathf.Sqrt( (guiTexture.pixelInset.x - standbyRect.x)*(guiTexture.pixelInset.x - standbyRect.x) +(guiTexture.pixelInset.y - standbyRect.y)*(guiTexture.pixelInset.y - standbyRect.y)   )) <3)
			{
				Debug.Log("now idle");
				myState=state.idle;
				Equate(standbyRect);
				
				((parentGUI)nextParent.GetComponent(typeof(parentGUI))).ResetAllChildren();
			}
			}
		}

	}
	
	
	
	public void Equate(Rect rec)
	{
			Rect inset = guiTexture.pixelInset;
			inset.x = rec.x;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.y = rec.y;
			guiTexture.pixelInset = inset;
				
			inset = guiTexture.pixelInset;
			inset.width = rec.width;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = rec.height;
			guiTexture.pixelInset = inset;
	}
	public void Vanish()
	{
		guiTexture.enabled = false;
	}
	public void Appear()
	{
		guiTexture.enabled = true;
	}
}
