// The host's helpers for laying out objects as a level's scene file holds them.
using System;
using UnityEngine;

public static class Scene
{
	/// <summary>An object in the scene (or under a prefab, when the parent is one) with the given components.</summary>
	public static GameObject Make(string name, Transform parent = null, params Type[] components)
	{
		GameObject go = parent && parent.root.gameObject.isPrefab ? GameObject.Prefab(name) : new GameObject(name);
		if (parent) go.transform.parent = parent;
		foreach (var type in components) go.AddComponent(type);
		return go;
	}

	/// <summary>Adds a component and lets the caller set its fields before the engine starts it.</summary>
	public static T Add<T>(GameObject go, Action<T> setup = null) where T : Component => go.AddComponent(setup);

	public static GUIText Text(string name, Transform parent = null) => Make(name, parent, typeof(GUIText)).guiText;
	/// <summary>A GUI texture as the editor makes one: at the screen's centre, sized by its pixel inset alone.</summary>
	public static GUITexture Texture(string name, Transform parent = null)
	{
		var go = Make(name, parent, typeof(GUITexture));
		go.transform.localPosition = new Vector3(0.5f, 0.5f, 0);
		go.transform.localScale = new Vector3(0, 0, 1);
		return go.guiTexture;
	}
	public static Texture2D Art(string name) => new Texture2D { name = name };
	public static AudioClip Clip(string name, float length = 0.5f) => new AudioClip { name = name, length = length };
}
