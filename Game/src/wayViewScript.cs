/*
 * Shows a direction texture on a GUITexture and then shrinks it away. DisplayWay picks a texture
 * for codes 1 to 4, holds it for one second, then sets collapsing. Update then shrinks the pixel
 * inset every frame until its width drops below 5. At that point RemoveWay clears the texture and
 * restores the full size. The ready flag drops any request that arrives while a hint is still
 * showing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class wayViewScript : MonoBehaviour 
{
	
	public Texture2D leftTex;
	public Texture2D rightTex;
	public Texture2D strtTex;
	public Texture2D slowTex;
	/// <summary>
	/// Width and height are fractions of the screen size saved in Start; for example, width 0.2 on
	/// a 1000-pixel screen gives a 200-pixel inset.
	/// </summary>
	public Rect smartScale;
	public bool ready;
	public bool collapsing;
	public Vector2 screenRes;
	
	public virtual void Start()
	{
		screenRes.x = Screen.width;
		screenRes.y = Screen.height;
		ready = true;
		collapsing = false;
	}
	
	public virtual IEnumerator DisplayWay( object recDir )
	{
		if ( ready == true)
		{
			ready = false;
			// recDir is boxed, so only a boxed int from 1 to 4 matches; any other value leaves the
			// current texture as it is.
			if ( object.Equals( recDir, 1 ) )
			{
				(( GetComponent( typeof(GUITexture) )  as GUITexture)).texture = leftTex;
			}
			else if ( object.Equals( recDir, 2 ) )
			{
				(( GetComponent( typeof(GUITexture) )  as GUITexture)).texture = rightTex;
			}
			else if ( object.Equals( recDir, 3 ) )
			{
				(( GetComponent( typeof(GUITexture) )  as GUITexture)).texture = strtTex;
			}
			else if ( object.Equals( recDir, 4 ) )
			{
				(( GetComponent( typeof(GUITexture) )  as GUITexture)).texture = slowTex;
			}
			
			yield return new WaitForSeconds (1);
			
			ready = true;
			collapsing = true;
		}
		
	}
	
	public virtual void RemoveWay()
	{
		(( GetComponent( typeof(GUITexture) )  as GUITexture)).texture = null ;
		
		 // Sets the inset back to full size from the resolution saved at Start, so the next hint
		 // starts at full scale.
		 float newWidth = screenRes.x * smartScale.width;
		 Rect widthInset = (( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset;
		 widthInset.width = newWidth;
		 (( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset = widthInset;
		 float newHeight = screenRes.y * smartScale.height;
		 Rect heightInset = (( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset;
		 heightInset.height = newHeight;
		 (( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset = heightInset;
		 
		 
		collapsing = false;
	}
	
	public virtual void Update()
	{
		if ( collapsing == true)
		{
			 // Each second the inset loses three times its full size, so a full inset collapses in
			 // about a third of a second.
			 float newWidth = (( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset.width - ((screenRes.x * smartScale.width) * (Time.deltaTime * 3));
			 Rect widthInset = (( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset;
			 widthInset.width = newWidth;
			 (( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset = widthInset;
			 float newHeight = (( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset.height - ((screenRes.y * smartScale.height) * (Time.deltaTime * 3));
			 Rect heightInset = (( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset;
			 heightInset.height = newHeight;
			 (( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset = heightInset;
			
			// Only the width is tested, and the collapse ends once it falls below 5 pixels.
			if ( !((( GetComponent( typeof(GUITexture) )  as GUITexture)).pixelInset.width >= 5) ) 
			{
				RemoveWay();
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
