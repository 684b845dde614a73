/*
 * Defines only an empty Start, so attaching it runs no logic.
 */
using UnityEngine;

[System.Serializable]
public class SleepEnforcer : MonoBehaviour
{
	public virtual void Start()
	{
	}
}
