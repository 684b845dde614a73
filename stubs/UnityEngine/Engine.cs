// Stand-in for the Unity player: the scene, the frame loop with its messages, coroutines and
// invokes, and level loading. The host (a test or the example) builds scenes, feeds input and
// steps frames with it; nothing is rendered and no physics is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static object pendingLevel;

		/// <summary>The levels of the build, by index, for LoadLevel(int).</summary>
		public static List<string> levels = new List<string>();
		/// <summary>Builds a level's scene when the game loads it, as the level's scene file would.</summary>
		public static Action<string> levelBuilder;

		internal class Invocation { public string method; public float next, rate; }

		/// <summary>Empties the scene and sets the player back as it starts.</summary>
		public static void Reset()
		{
			objects.ToList().ForEach(Remove); doomed.Clear(); coroutines.Clear(); pendingLevel = null;
			levels = new List<string>(); levelBuilder = null;
			Time.time = Time.deltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
			Application.Reset(); Input.Reset(); AndroidDevice.Reset(); PlayerPrefs.DeleteAll(); Debug.errors.Clear();
			Screen.width = 800; Screen.height = 480; Screen.showCursor = true;
			AudioListener.volume = 1; AudioListener.pause = false; QualitySettings.SetQualityLevel(0, true);
			RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f, 1); RenderSettings.skybox = null;
		}

		/// <summary>Runs one frame that lasts frameTime seconds of real time.</summary>
		public static void Step(float frameTime = 0.02f)
		{
			Time.frameCount++;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			var all = Behaviours();
			foreach (var b in all.Where(b => !b.started && b.enabled && b))
			{
				b.started = true;
				Call(b, "Start");
			}
			var live = all.Where(b => b.started && b.enabled).ToList();
			// Unity runs FixedUpdate on its own fixed timestep, zero or more times per rendered
			// frame; this stub calls it exactly once per Step whenever timeScale is above zero,
			// whatever frameTime is.
			if (Time.timeScale > 0) Each(live, "FixedUpdate");
			Each(live, "Update");
			foreach (var b in all.Where(b => b))
				foreach (var i in b.invokes.ToList())
					while (b && b.invokes.Contains(i) && Time.time >= i.next)
					{
						if (i.rate > 0) i.next += i.rate; else b.invokes.Remove(i);
						Call(b, i.method);
					}
			foreach (var c in coroutines.ToList())
				if (c.frame < Time.frameCount) Resume(c, false);
			Each(live, "LateUpdate");
			GUI.drawn.Clear();
			Event.current = new Event { mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) };
			// Unity may call OnGUI several times a frame, once for each GUI event such as layout
			// and repaint; this stub calls it once per Step.
			Each(live, "OnGUI");
			EndOfFrame();
			Input.EndFrame();
		}

		/// <summary>Steps frames of frameTime until seconds of real time have passed.</summary>
		public static void Run(float seconds, float frameTime = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frameTime) Step(frameTime);
		}

		/// <summary>Sends a message as the engine does (mouse, trigger, collision): no receiver is no error.</summary>
		public static void Message(GameObject target, string methodName, object value = null) =>
			Send(target, methodName, value, value != null, false);

		static void Each(List<MonoBehaviour> list, string method)
		{
			foreach (var b in list)
				if (b && b.enabled) Call(b, method);
		}

		static List<MonoBehaviour> Behaviours() =>
			objects.Where(o => o).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b).ToList();

		internal static void Enter(Component c)
		{
			if (c is not MonoBehaviour b) return;
			// Only Awake is sent here; Unity also sends OnEnable to an enabled behaviour right
			// after Awake, which this stub never does.
			Call(b, "Awake");
		}

		static MethodInfo Find(Type type, string name, bool withArg)
		{
			var found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Where(m => m.Name == name && m.GetParameters().Length <= 1 && m.DeclaringType != typeof(object)).ToList();
			return found.FirstOrDefault(m => m.GetParameters().Length == (withArg ? 1 : 0)) ?? found.FirstOrDefault();
		}

		static void Call(MonoBehaviour b, string name) => Invoke(b, Find(b.GetType(), name, false), null);

		static void Invoke(MonoBehaviour b, MethodInfo m, object value)
		{
			if (m == null) return;
			try
			{
				object r = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { value } : null);
				if (r is IEnumerator e) StartCoroutine(b, e);
			}
			catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
		}

		internal static void Send(GameObject target, string name, object value, bool withArg, bool require)
		{
			bool received = false;
			foreach (var b in target.components.OfType<MonoBehaviour>().ToList())
			{
				var m = Find(b.GetType(), name, withArg);
				if (m == null || !b) continue;
				received = true;
				Invoke(b, m, value);
			}
			if (!received && require) Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine, frame = Time.frameCount };
			if (Advance(c)) coroutines.Add(c);
			return c;
		}

		static void Resume(Coroutine c, bool endOfFrame)
		{
			if (!c.owner) { coroutines.Remove(c); c.done = true; return; }
			bool ready = c.routine.Current switch
			{
				WaitForSeconds w => Time.time >= w.until,
				WWW w => w.isDone,
				Coroutine other => other.done,
				WaitForEndOfFrame => endOfFrame,
				_ => true
			};
			if (ready && !Advance(c)) coroutines.Remove(c);
		}

		static bool Advance(Coroutine c)
		{
			try { c.done = !c.routine.MoveNext(); }
			catch (Exception ex) { Debug.LogException(ex); c.done = true; }
			if (!c.done && c.routine.Current is WaitForSeconds w) w.until = Time.time + w.seconds;
			c.frame = Time.frameCount;
			return !c.done;
		}

		static void EndOfFrame()
		{
			foreach (var c in coroutines.Where(c => c.routine.Current is WaitForEndOfFrame).ToList()) Resume(c, true);
			foreach (var o in doomed.ToList()) Remove(o);
			doomed.Clear();
			if (pendingLevel == null) return;
			object level = pendingLevel;
			pendingLevel = null;
			foreach (var o in objects.Where(o => o && o.transform.parent == null && !o.kept).ToList()) Remove(o);
			int index = level is int i ? i : levels.IndexOf((string)level);
			Application.loadedLevel = index;
			Application.loadedLevelName = level as string ?? (index < levels.Count ? levels[index] : index.ToString());
			levelBuilder?.Invoke(Application.loadedLevelName);
		}

		static void Remove(Object o)
		{
			if (o is GameObject go)
			{
				go.transform.SetParentRaw(null);
				foreach (var t in go.transform.SelfAndDescendants().ToList())
				{
					t.gameObject.destroyed = true;
					t.gameObject.components.ForEach(c => c.destroyed = true);
					objects.Remove(t.gameObject);
				}
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// Copies a component's serialized state into its clone, pointing references into the copy.
		internal static void Remap(Component copy, Component source, Dictionary<object, object> map)
		{
			if (source is Transform) return;
			for (var t = source.GetType(); t != typeof(Component); t = t.BaseType)
				if (t != typeof(MonoBehaviour))
				foreach (var f in t.GetFields(Fields))
				{
					object v = f.GetValue(source);
					if (v is Array a && a.GetType().GetElementType().IsSubclassOf(typeof(Object)))
					{
						var na = (Array)a.Clone();
						for (int k = 0; k < na.Length; k++)
							if (na.GetValue(k) is object e && map.TryGetValue(e, out var m)) na.SetValue(m, k);
						v = na;
					}
					else if (v is IList && v is not Array) continue;
					else if (v != null && map.TryGetValue(v, out var m)) v = m;
					f.SetValue(copy, v);
				}
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal bool done;
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; internal set; }
	}
}
