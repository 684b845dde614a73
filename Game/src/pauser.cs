/*
 * The p key toggles pause while enable is true, freezing time and audio and showing the restart
 * and retire texts. finishLineScript clears enable at the finish.
 */
using UnityEngine;

[System.Serializable]
public class pauser : MonoBehaviour
{
public bool paused ;
public GUIText restart ;
public GUIText retire ;
public bool enable ;

public virtual void  Start (){
paused = false;
enable = true;
}

public virtual void  Update (){
if ( enable && Input.GetKeyDown("p") ) {
paused = !paused;
if (paused)
	{
		Time.timeScale = 0;
		AudioListener.pause = true;
		restart.enabled = true;
		retire.enabled = true;
	}
	else
	{
		Time.timeScale = 1;	
		AudioListener.pause = false;
		restart.enabled = false;
		retire.enabled = false;
	}
}
}
public virtual void  Main (){
}
}
