/*
 * On a collision with a Player-tagged object, vanish acts by basis. "speed" removes the player at
 * basisSpeed or faster, "approach" removes it at once, and "timer" removes this object after
 * basisTimer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class destroyObjectOnColl : MonoBehaviour
{
	public string basis;
	public float basisSpeed;
	public float basisTimer;
	public bool selfDestruct;
	public GameObject collidedObj;

	public virtual  void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="Player")
		{
			collidedObj=other.gameObject;
			StartCoroutine(vanish());
		}
	}

	public virtual  IEnumerator vanish()
	{
switch(basis)
{
			case "speed":
				// Example: with basisSpeed 20, a player at 25 is destroyed; at 15 it stays.
				if(collidedObj.rigidbody.velocity.magnitude>=basisSpeed)
					GameObject.Destroy(collidedObj);
				break;
			case "approach":
				GameObject.Destroy(collidedObj);
				break;
			case "timer":
				yield return new WaitForSeconds(basisTimer);
				GameObject.Destroy(this.gameObject);
				break;
}
		// Runs after any basis, including unknown ones.
		if(selfDestruct)
			GameObject.Destroy(this.gameObject);
	}
}
