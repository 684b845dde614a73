/*
 * Shifts this GUITexture sideways by how far the mouse moved between press and release; vertical
 * movement is ignored.
 */
using UnityEngine;

public class GUIDragger : MonoBehaviour
{

	public Vector3 curserIni;
	public Vector3 curserFin;
	public void OnMouseDown()
	{curserIni = Input.mousePosition;}
	public void OnMouseUp()
	{ 
	curserFin = Input.mousePosition;
	Rect inset = guiTexture.pixelInset;
	inset.x = guiTexture.pixelInset.x + (curserFin.x - curserIni.x);
	guiTexture.pixelInset = inset;
	}
}
