/*
 * Keeps registered candidate names and distances in parallel arrays sorted by ascending distance.
 * Each update moves one candidate to its new sorted place.
 */
using UnityEngine;

[System.Serializable]
public class ranker2 : MonoBehaviour
{

public string[] candidateNames;
public int candReg  ;
public float[] candidateDist;



public virtual void  Start (){
	candReg = 0;
}

public virtual void  RegisterCandidates ( object recName  )  {
	// Both arrays must already hold at least candReg+1 slots, because registration writes without
	// growing them.
	candidateNames[candReg]  = (string)recName;
	candidateDist[candReg] = 100000f;
	candReg++;
}



public virtual void  UpdateCandidates ( object recName  , float recDistleft  )  {
// the old entry leaves its place first, so a name is listed once
for(var j=System.Array.IndexOf(candidateNames, recName);j>=0 && j<candReg-1;j++){
	candidateDist[j] = candidateDist[j+1];
	candidateNames[j] = candidateNames[j+1];
}
// The updated entry goes last first; the loop then moves it ahead of the first larger distance and
// shifts the later entries back one.
candidateDist[candReg-1] = recDistleft;
candidateNames[candReg-1] = (string)recName;
for(var i=0;i<candReg-1 ; i ++){
	if ( candidateDist[i] > recDistleft){					//ascending
			for(var j=candReg-1;j>i;j--){
				candidateDist[j] = candidateDist[j-1];
				candidateNames[j] = candidateNames[j-1];
			}
			candidateDist[i] = recDistleft;
			candidateNames[i] =  (string)recName;
			break;
		}
	}
}
public virtual void  Main (){
}
}
