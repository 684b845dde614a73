/*
 * Shows a series of texture regions on a four-vertex quad, moving to the next rect every timeDiff
 * seconds after a 9 second delay. After noOfCalls switches it frees the player car's tyres and
 * starts the race clock. Start sets the first frame and finds the car after 2 seconds. It enables
 * the child camera at 8 seconds and destroys the camera and this object at 13.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dynamicUVflip : MonoBehaviour
{

public Texture2D mainTex;
public Rect[] rects;
public float timeDiff;
public int currIndex;
public Rect currRect;
public int noOfCalls;
public int callsMade;
public AudioClip[] voices;
public GameObject car;
public bool enable;
public GameObject timeKeeper;
public Camera childCam;

public virtual IEnumerator Start()
{
Mesh dmesh = GetComponent<MeshFilter>().mesh;
Vector3[] dvertices = dmesh.vertices;
Vector2[] uvs = new Vector2[dvertices.Length];
currRect = rects[currIndex];
	// Until the first switch, the quad shows the texture's top-left quarter: u from 0 to 0.5 and v
	// from 0.5 to 1.
	uvs[0] = new Vector2(0,0.5f);
	uvs[2] = new Vector2(0.5f,0.5f);
	uvs[1] = new Vector2(0.5f,1);
	uvs[3] = new Vector2(0f, 1);
		
dmesh.uv  = uvs;	
childCam.enabled = false;
enable = false;
currIndex = 0;
callsMade = 0;
yield return new WaitForSeconds ( 2 );
car = GameObject.FindWithTag ("Player");
yield return new WaitForSeconds ( 6 );
childCam.enabled = true;
yield return new WaitForSeconds ( 5 );
Destroy ( childCam.gameObject );
Destroy ( transform.gameObject );
}

public virtual void  change (){
callsMade ++;
Mesh mesh = GetComponent<MeshFilter>().mesh;
Vector3[] vertices = mesh.vertices;
Vector2[] uvs = new Vector2[vertices.Length];

currRect = rects[currIndex];
	uvs[0] = new Vector2(currRect.x,currRect.y);
	uvs[2] = new Vector2(currRect.x + currRect.width,currRect.y);
	uvs[1] = new Vector2(currRect.x + currRect.width , currRect.y + currRect.height);
	uvs[3] = new Vector2(currRect.x , currRect.y + currRect.height);
	
mesh.uv = uvs;
currIndex++;
// Only the noOfCalls-th call frees the car, starts timeKeeper counting and ends the repeating
// invoke.
if ( callsMade == noOfCalls)
{
LetGo ();
timeKeeper.GetComponent<timeKeeperScript>().keepCount  = true;
CancelInvoke("change");
}
}

public virtual void  LetGo (){
if ( car ) 
	car.GetComponent<carCustomise>().FreeTyres ();
}

public virtual void  Awake (){
InvokeRepeating("change",9,timeDiff);
}
}
