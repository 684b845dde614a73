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
float tempX = Mathf.Lerp(transform.localPosition.x,distance * Mathf.Cos (topAngle),.2f);
Vector3 posX = transform.localPosition;
posX.x = tempX;
transform.localPosition = posX;
float tempZ = Mathf.Lerp(transform.localPosition.z,distance * Mathf.Sin (topAngle),.2f);
Vector3 posZ = transform.localPosition;
posZ.z = tempZ;
transform.localPosition = posZ;
var tempHeight = height;
Vector3 posY = transform.localPosition;
posY.y = tempHeight;
transform.localPosition = posY;
}
public virtual void  Main (){
}
}
