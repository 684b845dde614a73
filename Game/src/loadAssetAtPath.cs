/*
 * After 3 seconds, puts the machineGunGui texture from Resources onto the GUI texture of the
 * object named GUItex.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class loadAssetAtPath : MonoBehaviour
{

public virtual IEnumerator Start()
{
yield return new WaitForSeconds ( 3 );
var gui = GameObject.Find ( "GUItex" );
gui.guiTexture.texture = Resources.Load ( "machineGunGui", typeof  ( Texture2D )) as Texture2D;
}
public virtual void  Main (){
}
}
