/*
 * At startup, logs a welcome with the stored PlayerName, or a new-player message if that key has
 * never been saved.
 */
using UnityEngine;

[System.Serializable]
public class welcomerScript : MonoBehaviour 
{
	
	
	public virtual void Start()
	{				
		if ( PlayerPrefs.HasKey("PlayerName"))
		{
			Debug.Log( ("welcome"+ PlayerPrefs.GetString("PlayerName")) );
		}
		else
		{
			Debug.Log( "new player" );
		}

	}

	
	public virtual void Main()
	{
	}
}
