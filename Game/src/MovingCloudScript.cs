using UnityEngine;
[System.Serializable]
public class MovingCloudScript : MonoBehaviour
{
	public float start;
	public float end;
	public int dir;
	// its size scales the speed; the cloud always heads for its current waypoint
	public float speed;
	public float currentDest;
	private float iniSpeed;
	public virtual void  Start()
	{
		currentDest = start;
		iniSpeed = speed;
	}
	public virtual void  Update()
	{
		// this uses an inbuilt function to nudge along
		var val = Mathf.MoveTowards(guiTexture.pixelInset.x, currentDest, Mathf.Abs(dir) * speed);
		var thisPix = guiTexture.pixelInset;
		thisPix.x = val;
		guiTexture.pixelInset = thisPix;
		// if it's within x units of the target
		if (!(Mathf.Abs(guiTexture.pixelInset.x - currentDest) >= 40))
		{
			// what this method does is it exponentially decays in speed using 
			// the distance attained to determine speed gradient
			speed = Mathf.Abs(guiTexture.pixelInset.x - currentDest) * Mathf.Abs(guiTexture.pixelInset.x - currentDest) * 0.5f / 700;
			if (!(Mathf.Abs(guiTexture.pixelInset.x - currentDest) >= 7))
			{
				// if it's close enough, it will switch direction waypoints
				if (currentDest == start)
				{
					currentDest = end;
				}
				else
				{
					currentDest = start;
				}
			}
		}
		else
		{
			//  if it's not close enough, we revert to original speed
			speed = iniSpeed;
		}
	}
}
