/*
 * On click, reads the loaded scene's name and returns for the listed scenes, changing nothing.
 */
using UnityEngine;

public class PostScoreButton : MonoBehaviour {

	public void OnMouseDown()
	{
	string current_scene_name = Application.loadedLevelName;
	if(current_scene_name == "Norway")return;
	if(current_scene_name == "finland")return;
	if(current_scene_name == "canyon"){}
	}
	public void Update()
	{
	}
	}
