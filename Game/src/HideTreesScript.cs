/*
 * Exposes three Transform fields; a mouse click starts a coroutine that waits five seconds.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class HideTreesScript : MonoBehaviour
{
	public Transform trees1;
	public Transform trees2;
	public Transform trees3;
	public virtual IEnumerator  OnMouseDown()
	{
		yield return new WaitForSeconds(5.0f);
	}
}
