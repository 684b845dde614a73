/*
 * When a collider whose root is tagged Player enters, the finish time is stored at once. After 2
 * seconds pausing is disabled, time slows to a tenth and the summary appears.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class finishLineScript : MonoBehaviour
{

public GameObject timeKeeper;
public GameObject pauseAgent;

public virtual void  OnTriggerEnter ( Collider other   ){
if ( other.transform.root.gameObject.tag == "Player" ) {
	StartCoroutine(Summarise());
	timeKeeper.GetComponent<timeKeeperScript>().Finish ();
}
}

public virtual IEnumerator Summarise (){
yield return new WaitForSeconds ( 2 );
pauseAgent.GetComponent<pauser>().enable = false;
Time.timeScale  = 0.1f;
timeKeeper.GetComponent<timeKeeperScript>().ShowSummary ();
}
public virtual void  Main (){
}
}
