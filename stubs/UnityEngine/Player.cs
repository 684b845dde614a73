// Stand-in for the Unity engine: the player's services (application, input, screen, settings,
// preferences, logging, immediate GUI). Members marked "host" are the player's side, for the
// example and tests to do what the device and its user would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { Android }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; }
		public static int targetFrameRate { get; set; } = 60;
		public static RuntimePlatform platform => RuntimePlatform.Android;
		/// <summary>host: set once the game has asked to quit.</summary>
		public static bool quitRequested { get; private set; }
		/// <summary>host: the addresses the game has opened, and the screenshots it has taken.</summary>
		public static readonly List<string> openedURLs = new List<string>(), screenshots = new List<string>();

		internal static void Reset()
		{
			loadedLevelName = ""; loadedLevel = 0; targetFrameRate = 60; quitRequested = false;
			openedURLs.Clear(); screenshots.Clear();
		}
		public static void LoadLevel(string name) => Engine.pendingLevel = name;
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		public static void Quit() => quitRequested = true;
		public static void OpenURL(string url) => openedURLs.Add(url);
		public static void CaptureScreenshot(string filename, int superSize) => screenshots.Add(filename);
		public static float GetStreamProgressForLevel(int levelIndex) => 1;
	}

	public enum KeyCode { A, D, P, Q, S, W, Space, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition { get; set; }
		/// <summary>host: the touches on the screen, kept until changed.</summary>
		public static Touch[] touches { get; set; } = new Touch[0];
		/// <summary>The text typed this frame.</summary>
		public static string inputString { get; set; } = "";

		internal static void Reset() { held.Clear(); down.Clear(); axes.Clear(); touches = new Touch[0]; mousePosition = Vector3.zero; inputString = ""; }
		internal static void EndFrame() { down.Clear(); inputString = ""; }
		/// <summary>host: presses (held from now, down this frame) or releases a key.</summary>
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (!pressed) held.Remove(key);
			else if (held.Add(key)) down.Add(key);
		}
		/// <summary>host: sets an axis, -1 to 1.</summary>
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKey(string name) => GetKey(Key(name));
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyDown(string name) => GetKeyDown(Key(name));
		static KeyCode Key(string name) => (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
		public static bool showCursor { get; set; } = true;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteKey(string key) => prefs.Remove(key);
		public static void DeleteAll() => prefs.Clear();
	}

	public static class QualitySettings
	{
		static int level;
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
		public static int GetQualityLevel() => level;
	}

	public static class RenderSettings
	{
		public static Color ambientLight { get; set; }
		public static Material skybox { get; set; }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
		public static bool pause { get; set; }
	}

	public static class Debug
	{
		/// <summary>host: the errors logged since the player was reset.</summary>
		public static readonly List<string> errors = new List<string>();
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) { errors.Add(message + ""); Console.Error.WriteLine(message); }
		public static void LogException(Exception exception) => LogError(exception);
		public static void Break() { }
	}

	public static class GUI
	{
		/// <summary>host: what was drawn in this frame's GUI pass.</summary>
		public static readonly List<(Rect rect, Texture image)> drawn = new List<(Rect, Texture)>();
		public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, image));
		public static string TextField(Rect position, string text, int maxLength)
		{
			foreach (char c in Input.inputString)
				text = c == '\b' ? text.Substring(0, Math.Max(0, text.Length - 1)) : text + c;
			return text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}
	}

	public class Event
	{
		public static Event current { get; internal set; } = new Event();
		public Vector2 mousePosition;
	}

	public static class Gizmos
	{
		/// <summary>host: the icons drawn.</summary>
		public static readonly List<(Vector3 center, string name)> icons = new List<(Vector3, string)>();
		public static void DrawIcon(Vector3 center, string name, bool allowScaling) => icons.Add((center, name));
	}

	public static class Resources
	{
		// No assets ship: a texture comes back as a blank placeholder named after its path.
		public static Object Load(string path, Type type) =>
			type == typeof(Texture2D) ? new Texture2D { name = path } : null;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
