/*
 * Gives a quad mesh the UV corners of one atlas rectangle, taken from the ul and lr fields. Start
 * waits a random time, then runs useAtlas, which writes the UVs and then calls combine after one
 * more second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class uvEdit : MonoBehaviour 
{
	
	public int noVer;
	public float ulX;
	public float ulY;
	public float lrX;
	public float lrY;
	public string meshCode;
	
	public virtual IEnumerator Start()
	{	
		// Random.value is between 0 and 1, so each instance waits up to one second before it edits
		// its mesh.
		yield return new WaitForSeconds (Random.value);
		StartCoroutine( useAtlas() );
	}
	
	public virtual IEnumerator useAtlas()
	{		
		Mesh mesh = (( GetComponent( typeof(MeshFilter) )  as MeshFilter)).mesh ;
		
		 Vector3[] vertices   = mesh.vertices;
		 Vector2[] uvs   = new Vector2[vertices.Length];	
		noVer = vertices.Length;
			
			
		 // The mesh needs at least four vertices or this index throws; any vertex past index 3
		 // keeps the UV (0,0).
		 uvs[3] = new Vector2(ulX,ulY);
		 uvs[0] = new Vector2(ulX,lrY);
		 uvs[2] = new Vector2(lrX,lrY);
		 uvs[1] = new Vector2(lrX,ulY);


	
		mesh.uv = uvs;
		
		
		yield return new WaitForSeconds (1);
		
		combine();
		
	}
	
	public virtual void combine()
	{

	}
	public virtual void Main()
	{
	}
}
