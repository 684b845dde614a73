/*
 * Every half second, copies each candidate's distleft and sorts the copies in ascending order.
 * Only the distances are kept, not which candidate each belongs to.
 */
using UnityEngine;

[System.Serializable]
public class ranker : MonoBehaviour
{

public GameObject[] candidates;
public float[] sortedCandDist;
public float[] sortedCandName;

public virtual void  Start (){
	candidates=GameObject.FindGameObjectsWithTag ( "candidate" );

	for (var i =0; i< candidates.Length ; i ++)
		sortedCandDist [i] =0;
}

public virtual void  UpdateCandidates (){
for(var i = 0; i < candidates.Length;i ++)
	sortedCandDist[i] = candidates[i].transform.GetComponent<nodeSearch>().distleft;

// Selection sort: each pass swaps the smallest remaining value into slot n, so 5, 2, 8 becomes 2,
// 5, 8 after the first pass.
for (var n = 0; n < candidates.Length ; n ++) {
float min = sortedCandDist[n];
int minIndex =n;
for (var i = n + 1; i < candidates.Length ; i ++)
if ( sortedCandDist [i] < min ) {
	min = sortedCandDist[i];
	minIndex = i;
}
float temp = sortedCandDist[n];
sortedCandDist[n] = sortedCandDist[minIndex];
sortedCandDist[minIndex] = temp;
}
}

public virtual void  RegisterCandidates ( string name  )  {
Debug.Log ( "nothing" );
}

public virtual void  Awake (){
InvokeRepeating ( "UpdateCandidates" , 1f , .5f );
}
}
