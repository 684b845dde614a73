/*
 * Each frame the camera faces target and eases its local x and z toward a circle of radius
 * distance, at a fixed height. topAngle grows by rate radians per second.
 */
using UnityEngine;

[System.Serializable]
public class revolveCamera : MonoBehaviour
{

public Transform target ;
public float rate ;
public float topAngle ;
public float height ;
public float distance ;
public virtual void  Start (){

topAngle = 0;

}
public virtual void  Update (){
transform.LookAt (target);
topAngle += rate * Time.deltaTime;
// A lerp factor of 0.2 closes a fifth of the gap each frame, so the easing speed depends on frame
// rate.
float newX = Mathf.Lerp(transform.localPosition.x,distance * Mathf.Cos (topAngle),.2f);
Vector3 posX = transform.localPosition;
posX.x = newX;
transform.localPosition = posX;
float newZ = Mathf.Lerp(transform.localPosition.z,distance * Mathf.Sin (topAngle),.2f);
Vector3 posZ = transform.localPosition;
posZ.z = newZ;
transform.localPosition = posZ;
Vector3 posY = transform.localPosition;
posY.y = height;
transform.localPosition = posY;
}
public virtual void  Main (){
}
}
