/*
 * A component with no fields and only an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class recaller : MonoBehaviour
{
public virtual void  Main (){
}
}
