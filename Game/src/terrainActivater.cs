/*
 * Holds only a terrain reference and an act flag; Main is empty.
 */
using UnityEngine;

[System.Serializable]
public class terrainActivater : MonoBehaviour
{

public GameObject terrain ;
public bool act ;
public virtual void  Main (){
}

}
