/*
 * Hides the system cursor and draws yourCursor on every GUI pass, centred on the mouse.
 */
using UnityEngine;

[System.Serializable]
public class customCursor : MonoBehaviour
{
	public Texture2D yourCursor;
	public int cursorSizeX;
	public int cursorSizeY;

	/// <summary>
	/// Defaults to 16 by 16 pixels; values set in the Inspector replace these.
	/// </summary>
	public customCursor()
	{
		cursorSizeX=16;
		cursorSizeY=16;
	}

	public virtual void Start()
	{
		Screen.showCursor=false;
	}

	public virtual void OnGUI()
	{
		// Subtracting half the size, 16/2 = 8 pixels, centres the texture on the pointer.
		GUI.DrawTexture(new Rect(Event.current.mousePosition.x-cursorSizeX/2,Event.current.mousePosition.y-cursorSizeY/2,cursorSizeX,cursorSizeY),yourCursor);
	}
}
