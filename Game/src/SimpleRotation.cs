/*
 * Spins the object by rotationVector degrees per second, divided by the time scale so slow motion
 * barely slows it.
 */
using UnityEngine;

public class SimpleRotation : MonoBehaviour
{
	public Vector3 rotationVector;
	
	public void Update()
	{
		transform.Rotate(	((rotationVector.x )*Time.deltaTime/(Time.timeScale + 0.01f)), 
							((rotationVector.y )*Time.deltaTime/(Time.timeScale + 0.01f)),
							((rotationVector.z )*Time.deltaTime/(Time.timeScale + 0.01f))
						);
	}

}
