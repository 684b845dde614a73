/*
 * At startup, logs the integer stored under the PlayerPrefs key enterd, or 0 if that key is
 * absent.
 */
using UnityEngine;

[System.Serializable]
public class welcomer : MonoBehaviour 
{
	
	
	public  virtual void Start()
	{		
		Debug.Log( (("last time you entered "+ PlayerPrefs.GetInt("enterd")) + " Times "));	
	}
	
	public virtual void Main()
	{
	}
}
