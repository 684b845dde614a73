/*
 * Each frame, spins the object by speed degrees times timeScale around the axis named x, y or z.
 * Any other axis value does nothing.
 */
using UnityEngine;

[System.Serializable]
public class rotorScript : MonoBehaviour
{

public float speed ;
public string axis ;

public virtual void  Update (){
switch ( axis ) {
case "z":
transform.Rotate (0,0,speed * Time.timeScale );
	break;
case "y":
transform.Rotate (0,speed * Time.timeScale,0);
	break;
case "x":
transform.Rotate (speed * Time.timeScale,0,0);
	break;
}
}
public virtual void  Main (){
}
}
