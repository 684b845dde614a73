/*
 * Spins newParent about its own Y axis at 50 degrees per second, in the negative direction, while
 * isRotating is set; Start assigns intro as the animation clip and clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class TrackRotator : MonoBehaviour
{
	public AnimationClip intro;
	public bool isRotating;
	public Transform newParent;
	public Transform[] terrains;

	public virtual void Start()
	{
		animation.clip=intro;
		isRotating=false;
	}

	public virtual void Update()
	{
		if(isRotating)
		{
			Debug.Log(Mathf.Acos(0.5f));
			newParent.Rotate(0,Time.deltaTime*-50,0);
		}
	}
}
