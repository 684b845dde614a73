/*
 * Draws the red.jpg gizmo icon at this object's position.
 */
using UnityEngine;

public class drawTrainGizmo:MonoBehaviour {
 public void OnDrawGizmos(){
 Gizmos.DrawIcon(transform.position,"red.jpg",true);
 }
}
