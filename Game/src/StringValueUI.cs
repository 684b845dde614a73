using UnityEngine;
[System.Serializable]
public class StringValueUI : MonoBehaviour
{
	public string[] str;
	// I think an array is a like a big box containing many variables
	// this one, str, is an array of strings 
	public int index;
	// 'index' is the slot we are using at a given moment
	public int maxIndex; // this is the max number of slots we use to cycle through options
	public bool enlarge;
	// this is what we use to check whether we want to enlarge the text or not
	public float iniSize;
	// I want to store the initial size of the text
	public float finalSize; // this is how big I want it when it expands
	public float rate;
	public virtual void  Start()
	{
		index = 0;
		// at the start of the game, we reset index to zero.  If we don't do this, then when quit debugging mode, it could leave index at the wrong value 
		maxIndex = str.Length - 1;
		// the last slot in the array is . . . 2 (at the time of writing)
		iniSize = transform.localScale.x;
		// this might not be necessary . . . this sets the value of iniSize to the size of the text when the game starts
		enlarge = false;
	}
	public virtual void  Update()
	{
		// every tick, we do this . . . . 
		if (enlarge==true)
		{
			// if we are in enlarge mode (as determined when we were getting mouseovers a while ago.. . .
			var val = Mathf.Lerp(transform.localScale.x, finalSize, rate);
			// the scale will move toward the final size by the rate we specified via rate . . . 
			var vect = transform.localScale;
			// . . . so we stored the local scale of this model in 'vect'
			vect.x = val;
			// we explicitly say that the x scale of vector should be the val we specified a moment ago . . . 
			transform.localScale = vect;
			// then we say that the scale of this model equals the x scale of 'vect.'  In sum, we're setting the local scale of the text to the x scale we found just above
			val = Mathf.Lerp(transform.localScale.y, finalSize, rate);
			// the same thing with the y.  we interlace the y in between the x updates, we're gonna just basically repeat the lines above
			vect = transform.localScale;
			vect.y = val;
			transform.localScale = vect;
		}
		else
		{
			// if we are not in 'enlarge' mode, then we want to shrink by that same rate back toward our iniSize value
			var val = Mathf.Lerp(transform.localScale.x, iniSize, rate);
			// move in it towards the iniSize val
			var vect = transform.localScale;
			vect.x = val;
			transform.localScale = vect;
			val = Mathf.Lerp(transform.localScale.y, iniSize, rate);
			// we do the y as well.
			vect = transform.localScale;
			vect.y = val;
			transform.localScale = vect;
		}
	}
	public virtual void  OnMouseEnter()
	{
		// when the mouse gets on top of the thing holding this scriptt
		enlarge = true;
		//  we want to set 'enlarge' to the true mode so we get the animation effect
	}
	public virtual void  OnMouseExit()
	{
		// this is the monitor for when the mouse stops hovering
		enlarge = false;
		// we should set 'enlarge' to the 'false' mode so we can get the change back toward iniSize
	}
	public virtual void  OnMouseDown()
	{
		// this is the monitor for when we trigger a mouse-click
		// Here, we say if 'index' is not equal to the max, then add one, else restart it at zero, so you continually cycle
		if (index != maxIndex)
		{
			index++;
		}
		// we cycled an index when we clicked
		else
		{
			index = 0;
		}
		((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = str[index];
		// we created a text mesh frame at the outset of this article.  we're just popping a value into it now. 
		Debug.Log(str[index]);
		// this is for bug fixing
		if (str[index] == "med")
		{
			QualitySettings.SetQualityLevel(1, true);
		}
		else
		{
			QualitySettings.SetQualityLevel(0, true);
		}
		Debug.Log(QualitySettings.GetQualityLevel().ToString());
	}
	public virtual string  Report()
	{
		return str[index];
	}
}
