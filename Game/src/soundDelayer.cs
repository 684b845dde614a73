/*
 * Keeps the audio paused for timeDelay seconds after Start, then plays it on loop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class soundDelayer : MonoBehaviour
{
public float timeDelay ;

public virtual IEnumerator Start()
{
audio.Pause ();
yield return new WaitForSeconds (timeDelay);
audio.loop = true;
startSound ();
}

public virtual void  startSound (){
	audio.Play ();
}
public virtual void  Main (){
}
}
