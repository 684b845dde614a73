/*
 * Each Player-tagged collider entering the trigger costs health through its root's healthScript,
 * and the entry count is saved to PlayerPrefs as enterd.
 */
using UnityEngine;

[System.Serializable]
public class painfullCube : MonoBehaviour
{
public int timesEntered;

public virtual void  Start (){
timesEntered = 0;
}

public virtual void  OnTriggerEnter ( Collider other ) {
if (other.gameObject.tag == "Player")  
{
timesEntered ++;
other.transform.root.gameObject.GetComponent<healthScript>().decreaseHealth ();
PlayerPrefs.SetInt("enterd", timesEntered);
}
}
public virtual void  Main (){
}
}
