/*
 * Treats the children of this transform as one menu page, handling each child as an elementGUI if
 * it has one and otherwise as a backGUI. HideAllChildren sends every child to standby and resets
 * the page in preParent. ResetAllChildren shows every child and sets it busy. HideAllButOne hides
 * every elementGUI child except the one at the given index.
 */
using UnityEngine;

public class parentGUI : MonoBehaviour {
	public GameObject preParent;
	
	public void HideAllChildren () {
	
	for(int i=0;i<this.transform.childCount;i++)
	{
		if(this.transform.GetChild(i).GetComponent(typeof(elementGUI)))
		{
		((elementGUI)this.transform.GetChild(i).GetComponent(typeof(elementGUI))).Stand();
		}
		else
		{
			((backGUI)this.transform.GetChild(i).GetComponent(typeof(backGUI))).Stand();
		}
	}
	((parentGUI)preParent.GetComponent(typeof(parentGUI))).ResetAllChildren();
	Debug.Log("success");
	}
	
	public void ResetAllChildren()
	{
		for(int i=0;i<this.transform.childCount;i++)
	{

		if(this.transform.GetChild(i).GetComponent(typeof(elementGUI)))
		{
			((elementGUI)this.transform.GetChild(i).GetComponent(typeof(elementGUI))).Appear();
			((elementGUI)this.transform.GetChild(i).GetComponent(typeof(elementGUI))).Busy();
		}
		else
		{
			((backGUI)this.transform.GetChild(i).GetComponent(typeof(backGUI))).Appear();
			((backGUI)this.transform.GetChild(i).GetComponent(typeof(backGUI))).Busy();
		}
	}
	}
	
	public void HideAllButOne(object rec)
	{
		 for(int i=0;i<this.transform.childCount;i++)
		{
			// i is boxed and compared by value, so an int childIndex matches only its own child; a
			// value of another type matches none, and every elementGUI child vanishes.
			if(!object.Equals(i, rec))
			{
				if(this.transform.GetChild(i).GetComponent(typeof(elementGUI)))
				((elementGUI)this.transform.GetChild(i).GetComponent(typeof(elementGUI))).Vanish();
			}
		}
		
	}
}
