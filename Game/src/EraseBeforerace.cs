using UnityEngine;

public class EraseBeforerace : MonoBehaviour {

	// Use this for initialization
	
	public GUITexture[] textureSet;
	public void Starting ()
	{
	for(int i=0;i<textureSet.Length;i++)textureSet[i].enabled = false;
	}
	

	// Update is called once per frame
	public void Update () {
	
	

}
}
