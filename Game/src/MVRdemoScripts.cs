using UnityEngine;
[System.Serializable]
public class LookAtMe : MonoBehaviour
{
	public Transform target;
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
		transform.LookAt(target);
	}
}
[System.Serializable]
public class LookAtMeLock : MonoBehaviour
{
	public Transform target;
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
		transform.LookAt(target);
	}
}
[System.Serializable]
public class callLayerChange : MonoBehaviour
{
	public Transform nextCluster;
	// information about the next cluster we want to designate
	public Transform preCluster; // and the previous one.
	public virtual void  OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			((implementLayerChange)nextCluster.GetComponent(typeof(implementLayerChange))).LightsUp();
			((implementLayerChange)preCluster.GetComponent(typeof(implementLayerChange))).LightsDown();
		}
	}
}
[System.Serializable]
public class implementLayerChange : MonoBehaviour
{
	public virtual void  LightsUp()
	{
		// we'll use to say this will turn back the illuminations that otherwise define our scene on the denoted children of this transform
		for (var i = 0; i < transform.childCount; i++)
		{
			transform.GetChild(i).gameObject.layer = 10;
			// a layer slot we've specifiede for illuminations
		}
	}
	public virtual void  LightsDown()
	{
		for (var i = 0; i < transform.childCount; i++)
		{
			transform.GetChild(i).gameObject.layer = 0;
		}
	}
}
