/*
 * The engine heads the train at distance zero. At Start it seeds the coach chain with its scaled
 * distance to the first coach, and it answers dotProduct the way a coach does.
 */
using UnityEngine;

[System.Serializable]
public class engine : MonoBehaviour
{

public Transform next ;
public float dist ;
public float resp ;



public virtual void  Start (){
dist = 0;
next.GetComponent<coach>().CalculateDistance ( Vector3.Distance ( transform.position,next.position ) * .278f);
}

public virtual float  dotProduct ( Transform player  ){
resp = player.InverseTransformPoint(transform.position).z * .278f;
return player.InverseTransformPoint(transform.position).z >= 0? dist+(Vector3.Distance(transform.localPosition , player.position) * .278f) : dist-(Vector3.Distance(transform.localPosition , player.position) * .278f); 
}
public virtual void  Main (){
}
}
