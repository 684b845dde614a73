/*
 * Start waits a random two to three seconds, kept in wait, then calls Setup, which gives each child
 * a BoxCollider where addCollider is set, with mat where addMat is set.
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

	public virtual void Setup()
	{
		childrenNo=transform.childCount;
		for(int i=0;i<childrenNo;i++)
		{
			if(addCollider)
			{
				BoxCollider box=(BoxCollider)transform.GetChild(i).gameObject.AddComponent(typeof(BoxCollider));
				if(addMat)
					box.material=mat;
			}
		}
	}
}
