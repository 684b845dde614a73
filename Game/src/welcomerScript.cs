using UnityEngine;

[System.Serializable]
public class welcomerScript : MonoBehaviour 
{
	
	
	public virtual void Start()
	{				
		bool haskey = true;
		if ( PlayerPrefs.HasKey("PlayerName") == haskey)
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
