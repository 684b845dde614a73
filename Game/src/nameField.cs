/*
 * Draws a text field at the top left that holds at most 25 characters.
 */
using UnityEngine;

[System.Serializable]
public class nameField : MonoBehaviour
{

public string pName ="Hello World";

public virtual void  OnGUI (){
pName = GUI.TextField(new Rect(10, 10, 200, 20), pName, 25);
}
public virtual void  Main (){
}
}
