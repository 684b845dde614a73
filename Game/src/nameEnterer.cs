/*
 * On click, waits 2 seconds, saves the nameField text under the PlayerPrefs key PlayerName, then
 * loads scene 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class nameEnterer : MonoBehaviour
{

public Transform nameTXT ;

public virtual IEnumerator OnMouseDown (){
yield return new WaitForSeconds (2);
PlayerPrefs.SetString("PlayerName", ((nameField)nameTXT.GetComponent(typeof(nameField))).pName);
Application.LoadLevel(0);
}
public virtual void  Main (){
}
}
