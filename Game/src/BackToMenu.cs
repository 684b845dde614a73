/*
 * When a new touch lands inside this object's GUITexture rectangle, loads NewMenu if gotoMenu is
 * set, otherwise wallpaper.
 */
using UnityEngine;

public class BackToMenu : MonoBehaviour {

	// Use this for initialization
	public bool gotoMenu;

	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if( Input.touchCount > 0 )
		{
			if( Input.GetTouch(0).phase == TouchPhase.Began )
			{
			Vector2 pos = Input.GetTouch(0).position;
			pos.x = pos.x - (Screen.width/2);
			pos.y = pos.y - (Screen.height/2);
			// Touch and inset are both measured from the screen centre; e.g. inset x -50 and width
			// 100 accept touch x from -50 to 50.
			if(Mathf.Abs(pos.x - (2*guiTexture.pixelInset.x + guiTexture.pixelInset.width)/2)<=guiTexture.pixelInset.width/2)
			if(Mathf.Abs(pos.y - (2*guiTexture.pixelInset.y + guiTexture.pixelInset.height)/2)<=guiTexture.pixelInset.height/2)					
			if(gotoMenu)Application.LoadLevel("NewMenu");
			else Application.LoadLevel("wallpaper");
			}
		}	
	}
}
