/*
 * A component with no fields and only an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class respawner : MonoBehaviour
{
public virtual void  Main (){
}
}
