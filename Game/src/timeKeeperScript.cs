/*
 * Runs the race clock and summary. Once keepCount is set, Update adds frame time and splits it
 * into whole minutes and seconds. The checkpoint coroutines copy the current time into fields and
 * show it for 2 seconds, and Finish stores the finish time. ShowSummary writes all of these plus
 * the average speed into the summary texts. From Awake, car speed is sampled every second from 2.5
 * seconds, and the clock text is refreshed every second from 4 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class timeKeeperScript : MonoBehaviour
{

public bool keepCount ;
public float timePassed ;
public int mins ;
public int seconds ;
public GUIText cpTag ;
public GUIText cpTime ;
public GUIText minShow;
public GUIText secShow;
public int checkPoint1Min ;
public int checkPoint1Sec;
public int checkPoint2Min;
public int checkPoint2Sec;
public float finishMin;
public float finishSec;

public GameObject car;
public int avgSpeedEvents ;
public float speedSums ;
public float avgSpeed;

public GUIText cp1;
public GUIText cp2;
public GUIText status;
public GUIText avgSpeedTag;
public GUIText timePassedTag;
public GUIText retry;
public GUIText retire;

public virtual IEnumerator Start()
{
keepCount = false;
speedSums = 0;
avgSpeedEvents = 0;
// The chained assignment resets all three time fields to zero.
seconds = mins = (int)(timePassed = 0);
timePassed = 0;
yield return new WaitForSeconds (2);
// The car is found after 2 seconds, before CalcAvgSpeed first runs at 2.5 seconds.
car = GameObject.FindWithTag ("Player");
}



public virtual void  Update (){
if ( keepCount ==  true) {
timePassed+=Time.deltaTime;
mins = (int) Mathf.Abs(timePassed/60);
// Example: 125.7 seconds gives mins 2 and seconds 5.
seconds = (int) Mathf.Abs(timePassed - (mins * 60)) ;
}
}

public virtual IEnumerator SetCheckPoint1 (){
checkPoint1Min = mins;
checkPoint1Sec = seconds;
cpTag.enabled = cpTime.enabled = true;
cpTag.text = "CP1 - : ";
cpTime.text= mins + " : " + seconds;
yield return new WaitForSeconds (2);
cpTag.enabled = cpTime.enabled = false;
}

public virtual IEnumerator SetCheckPoint2 (){
checkPoint2Min = mins;
checkPoint2Sec = seconds;
cpTag.enabled = cpTime.enabled = true;
cpTag.text = "CP2 - ";
cpTime.text= mins + " : " + seconds;
yield return new WaitForSeconds (2);
cpTag.enabled = cpTime.enabled = false;
}

public virtual void  Finish (){
Debug.Log ( "finish" );
finishMin = mins;
finishSec = seconds;
}

public virtual void  CalcAvgSpeed (){
speedSums += car.rigidbody.velocity.magnitude;
avgSpeedEvents ++;
// The average covers every sample since 2.5 seconds, including samples taken before counting
// starts, rounded to a whole number.
avgSpeed = Mathf.RoundToInt(speedSums/avgSpeedEvents);
}

public virtual void  ShowSummary (){
timePassedTag.enabled = true;
timePassedTag.text = "TIME TAKEN - "+ finishMin + " : " + finishSec;

avgSpeedTag.enabled = true;
avgSpeedTag.text = "AVERAGE SPEED - "+ avgSpeed + "  Kmph  ";

retry.enabled = retire.enabled = status.enabled = true;
cp1.enabled = true;
cp1.text = "CHECKPOINT1 - "+checkPoint1Min+ " : " + checkPoint1Sec;
cp2.enabled = true;
cp2.text = "CHECKPOINT2 - "+checkPoint2Min+" : " + checkPoint2Sec;
}

public virtual void  ShowTime (){
minShow.text = mins.ToString();
secShow.text = seconds.ToString();
}

public virtual void  Awake (){
InvokeRepeating ( "CalcAvgSpeed" , 2.5f ,1f );
InvokeRepeating ("ShowTime",4f,1f);
}

}
