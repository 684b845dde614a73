using UnityEngine;

// Place the script in the Camera-Control group in the component menu
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowMenu : MonoBehaviour {
 
// The target we are following
public Transform target;

public Transform adTarget;
public Transform offerTarget;
public Transform mainMenuTarget;
public Transform wallTarget;

public float distance = 10.0f;
public float height = 5.0f;
public float heightDamping = 2.0f;
public float rotationDamping = 3.0f;

public bool isCar;
public bool canFollow; //to control camera movement
public float followDelay; //time required to focus back to the new target

public void Update()
{

Matrix4x4 p = this.camera.projectionMatrix;

this.camera.projectionMatrix = p;
}
public void LateUpdate () {

if(canFollow)
{
// Early out if we don't have a target
if (!target)
return;
 
// Calculate the current rotation angles
float wantedRotationAngle = target.eulerAngles.y;
float wantedHeight = target.position.y + height;
 
float currentRotationAngle = transform.eulerAngles.y;
float currentHeight = transform.position.y;
 
// Damp the rotation around the y-axis
currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping  * Time.deltaTime);
 
// Damp the height
currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
 
// Convert the angle into a rotation
Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
 
// Set the position of the camera on the x-z plane to:
// distance meters behind the target
transform.position = target.position;
transform.position -= currentRotation * Vector3.forward * distance;
 
// Set the height of the camera
Vector3 position = transform.position;
position.y = currentHeight;
transform.position = position;
 
// Always look at the target
transform.LookAt (target);

if(isCar)
{
distance = 16+(target.transform.root.rigidbody.velocity.magnitude*13)/180f;
height = 5-(target.transform.root.rigidbody.velocity.magnitude*2)/180f;
}

}
}

public Transform Target()
{
return target;
}

public void SetTarget(object t)
{

target = (Transform)t;

}

public void ShowAd()
{
target = adTarget;
}
public void ShowOffer()
{
target = offerTarget;
}
public void ShowMainMenu()
{
target = mainMenuTarget;
}
public void ShowWall()
{
target = wallTarget;
}
}
