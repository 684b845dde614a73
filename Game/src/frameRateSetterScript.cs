using UnityEngine;
[System.Serializable]
public class frameRateSetterScript : MonoBehaviour
{
	public virtual void  Start()
	{
		// get rid of 60fps limit
		Application.targetFrameRate = - 1;
	}
}
