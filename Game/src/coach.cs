/*
 * Each coach keeps a running scaled distance from the engine and passes it on along the next
 * chain. dotProduct then adds or subtracts the player's distance from that value.
 */
using UnityEngine;

[System.Serializable]
public class coach : MonoBehaviour
{

public float dist ;
public Transform next ;
public float resp ;

public virtual void  CalculateDistance ( object distRec  ){
dist = System.Convert.ToSingle(distRec);
// The recursion stops at the last coach, whose next is unset, so every coach in the chain gets a
// distance.
if (next) next.GetComponent<coach>().CalculateDistance ( dist + (Vector3.Distance ( transform.position,next.position ) * .278f) );
}

public virtual float  dotProduct ( Transform player  ){
resp = Vector3.Distance(transform.localPosition , player.position) * .278f;
// A player-local z of zero or more puts the coach ahead of the player, so the gap is added.
return player.InverseTransformPoint(transform.position).z >= 0? dist+(Vector3.Distance(transform.localPosition , player.position) * .278f): dist-(Vector3.Distance(transform.localPosition , player.position) * .278f);
}
public virtual void  Main (){
}
}
