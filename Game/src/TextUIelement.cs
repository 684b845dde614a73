using UnityEngine;
[System.Serializable]
public class TextUIelement : MonoBehaviour
{
	public State myState;
	public AudioClip hoverSound;
	public AudioClip click;
	public bool isOver;
	// when the mouse in on top or not
	public float iniDist;
	// moved up slightly above initial distance
	public float deltaDist;
	// amount of interframe shift
	public float finDist; // ultimate distance
	public float approxExpansionTime;
	// for the jiggle effect
	public float expandRate;
	public float shrinkRate;
	public Renderer text;
	public Renderer highlighter;
	public GameObject explainer;
	public virtual void  Start()
	{
		isOver = false;
		myState = State.idle;
		iniDist = transform.localPosition.y;
		// the initial distance in the y dimension
		finDist = iniDist + deltaDist;
		// the final distance for how far the UI graphics could go
		highlighter.enabled = false;
	}
	public virtual void  OnMouseOver()
	{
		if (myState != State.shrinking)
		{
			isOver = true;
			myState = State.expanding;
			// change our state to reflect that we've moused over 
			if (isOver)
			{
				highlighter.enabled = true;
			}
		}
	}
	public virtual void  OnMouseEnter()
	{
		// make audible when mousing over
		audio.PlayOneShot(hoverSound);
	}
	public virtual void  OnMouseExit()
	{
		isOver = false;
		// once the mouse leaves, the buttons shrinks back
		if (myState == State.idle)
		{
			myState = State.shrinking;
			highlighter.enabled = false;
		}
	}
	public virtual void  Update()
	{
		// once state is set to expanding as a function of onmouseover/off
		if (myState == State.expanding)
		{
			var val = Mathf.Lerp(transform.localPosition.y, finDist, expandRate);
			// increase the distance of the graphics in the Y dimension until they reach the 'finDist' we specified a moment ago
			var pos = transform.localPosition;
			pos.y = val;
			transform.localPosition = pos;
		}
		else if (myState == State.shrinking)
		{
			// if I had made it a damp function to start with, I wouldn't have to do this.
			var val = Mathf.Lerp(transform.localPosition.y, iniDist, shrinkRate);
			var pos = transform.localPosition;
			pos.y = val;
			transform.localPosition = pos;
		}
		// if the itembox is off
		if (!(transform.localPosition.y >= 0.1f))
		{
			myState = State.idle;
			highlighter.enabled = false;
		}
		if (!(transform.localPosition.y <= 0.96f))
		{
			// here if we have already made it to expandidness . . .
			if (isOver)
			{
				// , it means we got the mouse on it, so we are 'idle'
				myState = State.idle;
			}
			else
			{
				// if it finished expanding and the mouse isn't on it anymore, then shrink it
				myState = State.shrinking;
			}
		}
		if (!isOver)
		{
			var val = Mathf.Lerp(transform.localPosition.y, iniDist, shrinkRate);
			var pos = transform.localPosition;
			pos.y = val;
			transform.localPosition = pos;
			highlighter.renderer.enabled = false;
		}
	}
	public virtual void  OnMouseDown()
	{
		audio.PlayOneShot(click);
	}
}
