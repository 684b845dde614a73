/*
 * Every 0.5 + registerDelay seconds, finds the train child nearest this object and asks that coach
 * or engine for this object's position along the train. It shows that position as a percentage of
 * a per-scene total on the TrainVal text. ranker reads the stored distleft.
 */
using UnityEngine;

[System.Serializable]
public class nodeSearch : MonoBehaviour
{

public Transform nearestNode;
public Transform train;
public float distleft ;
public float registerDelay;
public GUIText UI;
public float totalDist;
public int currentNode;


public virtual void  Start (){
train = GameObject.Find("TRAIN").transform;
	UI = GameObject.Find("TrainVal").GetComponent<GUIText>();
		
		if(Application.loadedLevelName =="canyon")
			totalDist = 4588;
			else if(Application.loadedLevelName =="finland")
			totalDist = 3026;
			else totalDist = 4200;
}

public virtual void  SearchNode (){
nearestNode = train.GetChild (0);
for (var  i = 0; i < train.childCount; i++){
	// The strict less-than keeps the earlier child when two distances tie.
	if (Vector3.Distance(transform.position,train.GetChild(i).position) < Vector3.Distance(transform.position , nearestNode.position)){
			nearestNode = train.GetChild (i);
			currentNode = i;
}
}
GetDistance ();
}

public virtual void  GetDistance (){
if ( nearestNode.GetComponent<coach>()) distleft = nearestNode.GetComponent<coach>().dotProduct ( gameObject.transform);
else if ( nearestNode.GetComponent<engine>()) distleft = nearestNode.GetComponent<engine>().dotProduct ( gameObject.transform); 
	// Example: distleft 2294 on canyon gives 2294*100/4588 = 50 %. Abs shows negative values
	// without a sign.
	UI.text = Mathf.Abs(Mathf.FloorToInt(distleft*100/totalDist)) + " % ";
}

public virtual float  getDistLeft (){
return distleft;
}
public virtual void  Awake (){
InvokeRepeating ( "SearchNode" ,1f, .5f + registerDelay );
}
}
