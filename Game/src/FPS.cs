using UnityEngine;
[System.Serializable]
public class FPS : MonoBehaviour
{
	public float updateInterval;
	private float accum;
	// FPS accumulated over the interval
	private int frames;
	// Frames drawn over the interval
	private float timeleft;
	// Left time for current interval
	public FPS()
	{
		updateInterval = 0.5f;
	}
	public virtual void  Start()
	{
		if (!guiText)
		{
			print("FramesPerSecond needs a GUIText component!");
			enabled = false;
		}
		else
		{
			timeleft = updateInterval;
		}
	}
	public virtual void  Update()
	{
		timeleft -= Time.deltaTime;
		accum += Time.timeScale / Time.deltaTime;
		++frames;
		// Interval ended - update GUI text and start new interval
		if (timeleft <= 0.0)
		{
			// display two fractional digits (f2 format)
			guiText.text = "" + (accum / frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
