/*
 * Start only waits 2.1 seconds and then ends, doing nothing else.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class meshParentScript : MonoBehaviour
{

public virtual IEnumerator Start()
{
yield return new WaitForSeconds ( 2.1f );
}
public virtual void  Main (){
}
}
