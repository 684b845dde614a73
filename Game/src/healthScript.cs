/*
 * Static health starts at 100 and each hit removes 10, so the tenth hit loads abcnext.
 */
using UnityEngine;

[System.Serializable]
public class healthScript : MonoBehaviour
{

	
public static  int HEALTH;

public virtual void  Start()
{
HEALTH = 100;
}

public virtual void  decreaseHealth (){
HEALTH -= 10;
if ( HEALTH <= 0 ) {
Application.LoadLevel("abcnext");
}
}
public virtual void  Main (){
}
}
