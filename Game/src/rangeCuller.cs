/*
 * Sets this camera's per-layer cull distances for layers 8 to 11. A zero for every other layer
 * leaves those layers culled at the far plane.
 */
using UnityEngine;

[System.Serializable]
public class rangeCuller : MonoBehaviour
{

public float lowRange ;
public float midRange ;
public float treeCull ;
public float treeBGcull ;

public virtual void  Start (){
float[] distances = new float[32];
distances[8] = lowRange; 
distances[9] = midRange ;
distances[10] = treeCull;
distances[11] = treeBGcull;
camera.layerCullDistances = distances;
}
public virtual void  Main (){
}
}
