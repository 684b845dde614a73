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

float max = sortedCandDist[0];
int maxin =0;
for (var i = 1; i < candidates.Length ; i ++)
if ( sortedCandDist [i] < max ) {
	float temp = sortedCandDist[i];
	sortedCandDist[i] = sortedCandDist[maxin];
	sortedCandDist[maxin] = temp;
	maxin = i;
}
}

public virtual void  RegisterCandidates ( string name  )  {
Debug.Log ( "nothing" );
}

public virtual void  Awake (){
InvokeRepeating ( "UpdateCandidates" , 1f , .5f );
}
}
