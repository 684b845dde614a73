/*
 * At start, scales each child's rotation x component by a random factor from 0.75 to 1.25, pausing
 * 0.3 seconds before every eighth child, including the first.
 */
using UnityEngine;
using System.Collections;

public class treeRotator : MonoBehaviour
{

IEnumerator Start ()
{
for(int i = 0; i < transform.childCount; i++)
{

if(i%8 == 0)yield return new WaitForSeconds(0.3f);
float newX = transform.GetChild(i).rotation.x*Random.Range(0.75f,1.25f);
Quaternion rotation  = transform.GetChild(i).rotation;
rotation.x = newX;
transform.GetChild(i).rotation = rotation;

}
}
 
}
