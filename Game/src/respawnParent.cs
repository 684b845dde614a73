using UnityEngine;

[System.Serializable]
public class respawnParent : MonoBehaviour
{

/// <summary>
/// At Start, tags each direct child reSpawner; grandchildren keep their tags.
/// </summary>
public virtual void  Start (){
for (var i =0; i < transform.childCount;i ++)
	transform.GetChild ( i ).gameObject.tag = "reSpawner";
}
public virtual void  Main (){
}
}
