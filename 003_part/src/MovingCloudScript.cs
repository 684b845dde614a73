using UnityEngine;
[System.Serializable]
public class MovingCloudScript : MonoBehaviour
{
	public float start;
	public float end;
	public int dir;
	// one for forward and negative one for back, maps to speed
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
		var val = Mathf.MoveTowards(guiTexture.pixelInset.x, currentDest, dir * speed);
		var thisPix = guiTexture.pixelInset;
		thisPix.x = val;
		guiTexture.pixelInset = thisPix;
		// if it's within x units of the target
		if (!(Mathf.Abs(Mathf.Abs(guiTexture.pixelInset.x) - Mathf.Abs(currentDest)) >= 40))
		{
			// what this method does is it exponentially decays in speed using 
			// the distance attained to determine speed gradient
			speed = Mathf.Abs(Mathf.Abs(guiTexture.pixelInset.x) - Mathf.Abs(currentDest)) * Mathf.Abs(Mathf.Abs(guiTexture.pixelInset.x) - Mathf.Abs(currentDest)) * 0.5f / 700;
			if (!(Mathf.Abs(Mathf.Abs(guiTexture.pixelInset.x) - Mathf.Abs(currentDest)) >= 7))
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
