/*
 * Points the menu camera's smooth follow at another target when clicked.
 */
using UnityEngine;

public class MenuNavigation : MonoBehaviour
{
public Transform nextTarget;

public void OnMouseUp()
{
(GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollowMenu)) as SmoothFollowMenu).target = nextTarget;
}

}
