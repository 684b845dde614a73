/*
 * After a one-second delay, initiate copies the mesh vertices, calcCM averages their X and Y into
 * CM, and rotate moves each copied vertex. The move is the difference between the vertex's polar
 * offset at currAngle and at currAngle plus theeta. These three steps always run as one chain.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UVrotate : MonoBehaviour
{
	private int noVer;
	public Vector2  CMsum;
	public Vector2  CM;
	private float dist;
	private float currAngle;
	private float futAngle;
	public float theeta;
	public Vector3[]  dvertices;

	public virtual  IEnumerator Start()
	{
		yield return new WaitForSeconds(1);
		initiate();
	}

	public virtual  void initiate()
	{
		Mesh mesh=((MeshFilter)(GetComponent(typeof(MeshFilter)))).mesh;
		dvertices=mesh.vertices;
		noVer=dvertices.Length;
		calcCM();
	}

	public virtual  void calcCM()
	{
		// Example: vertices (0,0), (2,0), (2,2) and (0,2) sum to CMsum (4,4) and give CM (1,1).
		for(int i=0;i<dvertices.Length;i++)
		{
			CMsum.x+=dvertices[i].x;
			CMsum.y+=dvertices[i].y;
			CM.x=CMsum.x/noVer;
			CM.y=CMsum.y/noVer;
		}
		rotate();
	}

	public virtual  void rotate()
	{
		for(int i=0;i<noVer;i++)
		{
			// dist and angle use only the X and Y of each vertex, so Z is ignored.
			dist=Vector2.Distance(CM,dvertices[i]);
			currAngle=Vector2.Angle(CM,dvertices[i]);
			futAngle=currAngle+theeta;
			dvertices[i].x-=dist*Mathf.Cos(currAngle*Mathf.Deg2Rad)-(dist*Mathf.Cos(futAngle*Mathf.Deg2Rad));
			dvertices[i].y-=dist*Mathf.Sin(currAngle*Mathf.Deg2Rad)-(dist*Mathf.Sin(futAngle*Mathf.Deg2Rad));
		}
	}
}
