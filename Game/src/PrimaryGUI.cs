/*
 * Animates a menu when it is clicked: the matching children of two menu transforms change width at
 * the same time. Start records the starting widths from each first child. OnMouseDown starts a
 * timer, and Update lerps the parent items toward zero width and the child items toward 128 over
 * about a third of a second. The loop runs over the parent's child count, so menuChildren needs at
 * least as many children. Movement stops once the first parent item's x inset is within 5 of
 * parentFin.
 */
using UnityEngine;

	public class PrimaryGUI : MonoBehaviour
	{
	public Transform menuParent;
	public Transform menuChildren;
	public bool moving;
	
	public float parentIni;
	public float parentFin;
	public float childIni;
	public float childFin;
	
	public float timeIndex;
	public bool timeIndexIncrement;

	public void Start()
	{
		parentIni = menuParent.GetChild(0).guiTexture.pixelInset.width;	
		parentFin = 0;
		childIni = menuChildren.GetChild(0).guiTexture.pixelInset.width;	
		childFin = 128;
		timeIndexIncrement=false;
		moving=false;
		
	}

	public void OnMouseDown()
	{
	timeIndexIncrement=true;
		if(!moving)
		moving = true;
	}
	
	public void Update()
	{
		if(timeIndexIncrement)
		timeIndex+=Time.deltaTime;
	
		if(moving == true)
		{
			for (int i=0 ; i < menuParent.childCount ; i++)
			{
				float parentWidth = Mathf.Lerp(parentIni,parentFin,timeIndex*3);
				Rect parentRect = menuParent.GetChild(i).guiTexture.pixelInset;
				parentRect.width = parentWidth;
				menuParent.GetChild(i).guiTexture.pixelInset = parentRect;
				
				float childWidth = Mathf.Lerp(childIni,childFin,timeIndex*3);
				Rect childRect = menuChildren.GetChild(i).guiTexture.pixelInset;
				childRect.width = childWidth;
				menuChildren.GetChild(i).guiTexture.pixelInset = childRect;
			}

		if(Mathf.Abs(menuParent.GetChild(0).guiTexture.pixelInset.x - parentFin) < 5)
			moving = false;
		}
	
	
	}
		
}
