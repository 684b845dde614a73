/*
 * Start waits a random two to three seconds, kept in wait, then calls Setup.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class boxColliderAdder : MonoBehaviour
{
	public bool addMat;
	public bool addCollider;
	public int childrenNo;
	public PhysicMaterial mat;
	public float wait;

	public virtual  IEnumerator Start()
	{
		wait=Random.value+2;
		yield return new WaitForSeconds(wait);
		Setup();
	}
}
