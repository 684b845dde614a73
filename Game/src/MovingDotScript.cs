using UnityEngine;
[System.Serializable]
public class DotCell
{
	public Vector2 location;
	// x and y
	public int[] links;
	public int globalIndex;
}
[System.Serializable]
public class MovingDotScript : MonoBehaviour
{
	public GameObject dotPrefab;
	public int iniPoint;
	// location the dot starts at
	public DotCell[] worldDots;
	public DotCell movingTo;
	public DotCell lastHit;
	public GUITexture dot;
	public float speed;
	public bool processing;
	// I want to make sure the last two aren't repeated
	public virtual void  Start()
	{
		// if you set things here, which should run before update, you can initialize lastHit and movingTo so that the thing kind of has a place to start
		movingTo = worldDots[iniPoint];
		lastHit = worldDots[0];
		processing = false;
		// we want to enable that we're not busy with any processing . . . especially at the outset.
	}
	public virtual void  Update()
	{
		// I want to set it up so that there's kind of a rule you can't invert the last two back to their priors
		// this should generally prevent the triangles that might otherwise rigidly emerge . . . 
		//  set some values using the inbuilt moveTowards function
		var val = Mathf.MoveTowards(dot.pixelInset.x, movingTo.location.x, speed);
		var thisPix = dot.pixelInset;
		thisPix.x = val;
		dot.pixelInset = thisPix;
		val = Mathf.MoveTowards(dot.pixelInset.y, movingTo.location.y, speed);
		thisPix = dot.pixelInset;
		thisPix.y = val;
		dot.pixelInset = thisPix;
		//  that all gets done regardless.
		//  then we perform a distance check using this neato trigonometry stuff
		// if it is within X screen units (not meters because we're using presuposed 'pixelInsets')
		if (DistanceCheck(dot, movingTo))
		{
			// if it is within the desgnated digital screen pixel constraint . , . 
			movingTo = worldDots[GetNewDestination(movingTo)];
		}
	}
	
	public virtual bool DistanceCheck (GUITexture recDot, DotCell destination) {
		return !(Mathf.Sqrt(Mathf.Pow(recDot.pixelInset.x - destination.location.x, 2) + Mathf.Pow(recDot.pixelInset.y - destination.location.y, 2)) >= 1);
		//  if it is, it shifts our destination
		// at the moment, it's just random
		//  this is what gets called when it's close enough to move on . . . 
	}
	
	public virtual int GetNewDestination (DotCell recCurrentDestination) {
		var val = - 1;
		// this is a dummy value for now that will get changed in the if-statement
		var items = recCurrentDestination.links.Length;
		// this tells us how many choices there could be.
		var qual = 0f;
		for (;;)
		{
			qual = Random.Range(0, 100);
			qual = Mathf.FloorToInt(qual);
			// chop off the floating point value after the decimal
			val = (int)(qual % items);
			// we use mod because it is gonna be a range up to potentially a high value, so we just take the modulus based on the number of choices we have at our disposal.
			if (items > 1)
			{
				if (lastHit.globalIndex != recCurrentDestination.links[val])
				{
					// this limits it to positions that aren't redundant of past two choices.
					// this should prevent weird triangles.
					lastHit = recCurrentDestination;
					return recCurrentDestination.links[val];
				}
			}
			else
			{
				lastHit = recCurrentDestination;
				return recCurrentDestination.links[val];
			}
		}
	}
}
