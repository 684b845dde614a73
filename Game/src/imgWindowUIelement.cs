using UnityEngine;
using System.Collections;
[System.Serializable]
public class imgWindowUIelement : MonoBehaviour
{
	public int trackIndex;
	public int maxTrackIndex;
	public AudioClip clickSound;
	public AudioClip failSound;
	public Texture2D[] grp1;
	public Texture2D[] grp2;
	public Texture2D[] grp3;
	public string[] names;
	public GameObject nameUI;
	public Texture2D[] currentImages;
	public int currentImageIndex;
	public float alphaDelay;
	public bool busyChanging;
	public virtual void  Start()
	{
		trackIndex = 0;
		var color = renderer.material.color;
		color.a = 0;
		renderer.material.color = color;
		currentImageIndex = 0;
		// need to make a note of which set of 3 is currently displayed
		// to start off with, we have to specify what images we want displayed when our scene begins
		// the trackIndex starts at zero
		// so we designate the images in the 0th row of the 3x3 grid we've provided in the right ordinality.
		SetCurrentImages(0);
	}
	public virtual void  Next()
	{
		if (trackIndex == 2)
		{
			trackIndex = 0;
		}
		else
		{
			trackIndex++;
		}
		SetCurrentImages(trackIndex);
		StartCoroutine(SetImg());
	}
	public virtual void  Previous()
	{
		if (trackIndex == 0)
		{
			trackIndex = 2;
		}
		else
		{
			trackIndex--;
		}
		SetCurrentImages(trackIndex);
		StartCoroutine(SetImg());
	}
	public virtual void  SetCurrentImages(int rec)
	{
		//  change around the images
		if (rec == 0)
		{
			// if trackinder is 0
			currentImages[0] = grp1[0];
			currentImages[1] = grp1[1];
			currentImages[2] = grp1[2];
		}
		else if (rec == 1)
		{
			// same for group 0 and 1
			currentImages[0] = grp2[0];
			currentImages[1] = grp2[1];
			currentImages[2] = grp2[2];
		}
		else
		{
			currentImages[0] = grp3[0];
			currentImages[1] = grp3[1];
			currentImages[2] = grp3[2];
		}
		((TextMesh)nameUI.GetComponent(typeof(TextMesh))).text = names[trackIndex];
	}
	public virtual void  SetAlpha()
	{
		// this sets an alpha value 
		var val = Mathf.Abs(Mathf.Pow(Mathf.Tan(Time.time), 2));
		// the actual value that we are going to set as the alpha
		// the basic formula is |tan^2(x)|  we have to do this becuase of the way the alpha values are specified/math.
		var color = renderer.material.color;
		// above we took a snapshot of the current material color
		color.a = val;
		// the alpha is the val a moment ago below we re-assemble the color value with the alpha value changed
		renderer.material.color = color;
		if (!(renderer.material.color.a >= 0.01f))
		{
			StartCoroutine(SetImg());
		}
	}
	public virtual IEnumerator  SetImg()
	{
		if (!busyChanging)
		{
			busyChanging = true;
			if (currentImageIndex == 2)
			{
				currentImageIndex = 0;
			}
			else
			{
				currentImageIndex++;
			}
			renderer.material.mainTexture = currentImages[currentImageIndex];
			yield return new WaitForSeconds(0.1f);
			busyChanging = false;
		}
	}
	public virtual int  Report()
	{
		return trackIndex;
	}
	public virtual void  Awake()
	{
		InvokeRepeating("SetAlpha", 0, 0.02f);
	}
}
