// Stand-in for the Unity engine: objects, game objects, components and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get => objectName; set => objectName = value; }
		internal bool destroyed;

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool la = a, lb = b;
			return la && lb ? ReferenceEquals(a, b) : la == lb;
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object b ? this == b : o == null && !this;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static void Destroy(Object obj) { if (obj) Engine.doomed.Add(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			if (go) go.transform.root.gameObject.kept = true;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			var copy = source.CloneInto(null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in map)
				if (pair.Key is Component c)
					Engine.Remap((Component)pair.Value, c, map);
			copy.EnterScene();
			return original is GameObject ? copy : (Object)map[original];
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, kept, inScene;
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public Transform transform { get; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool scene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (scene) { inScene = true; Engine.objects.Add(this); }
		}
		/// <summary>A prefab: an object that stays out of the scene until it is instantiated.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false) { prefab = true };
		/// <summary>host: whether the object belongs to a prefab rather than to the scene.</summary>
		public bool isPrefab => transform.root.gameObject.prefab;

		public GameObject gameObject => this;
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public Animation animation => GetComponent<Animation>();

		public Component GetComponent(Type type) => components.FirstOrDefault(c => c && type.IsInstanceOfType(c));
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(string type) => components.FirstOrDefault(c => c && c.GetType().Name == type);
		public Component AddComponent(Type type) => AddComponent<Component>(type, null);
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		/// <summary>host: adds a component as a scene file holds it, its fields set before it wakes.</summary>
		public T AddComponent<T>(Action<T> setup) where T : Component => AddComponent(typeof(T), setup);
		T AddComponent<T>(Type type, Action<T> setup) where T : Component
		{
			var c = (T)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			setup?.Invoke(c);
			if (inScene) Engine.Enter(c);
			return c;
		}

		public void SendMessage(string methodName) => Engine.Send(this, methodName, null, false, true);
		public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true, true);

		/// <summary>
		/// Unity's Find looks only at active objects and reads a name containing '/' as a path down
		/// the hierarchy; this stub has no active state and matches the whole name as plain text,
		/// so a path finds nothing unless an object carries exactly that name.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o && o.name == name);
		/// <summary>
		/// Unity throws when the tag is not defined in its tag manager; this stub has no tag list,
		/// so an unknown tag gives null or the first object carrying it.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o && o.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o && o.tag == tag).ToArray();

		internal GameObject CloneInto(Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(name, false) { tag = tag, layer = layer };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.SetParentRaw(parent);
			foreach (var c in components.Skip(1))
			{
				var cc = (Component)Activator.CreateInstance(c.GetType());
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (var child in transform.children.ToList())
				child.gameObject.CloneInto(copy.transform, map);
			return copy;
		}

		internal void EnterScene()
		{
			foreach (var t in transform.SelfAndDescendants())
			{
				var go = t.gameObject;
				if (go.inScene) continue;
				go.inScene = true;
				Engine.objects.Add(go);
			}
			foreach (var t in transform.SelfAndDescendants())
				foreach (var c in t.gameObject.components.ToList())
					Engine.Enter(c);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public GUIText guiText => gameObject.guiText;
		public GUITexture guiTexture => gameObject.guiTexture;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		public Renderer renderer => gameObject.renderer;
		public Camera camera => gameObject.camera;
		public Animation animation => gameObject.animation;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting enabled in Unity sends OnEnable or OnDisable; here it is a plain flag that
		/// Engine.Step checks before calling a behaviour's messages.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<Engine.Invocation> invokes = new List<Engine.Invocation>();

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			invokes.Add(new Engine.Invocation { method = methodName, next = Time.time + time, rate = repeatRate });
		public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.method == methodName);
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get => parentT;
			// Unity's parent setter also tries to keep world scale by changing localScale; this
			// stub keeps world position and rotation only, leaving localScale as it was.
			set { Vector3 p = position; Quaternion r = rotation; SetParentRaw(value); position = p; rotation = r; }
		}
		internal void SetParentRaw(Transform value)
		{
			parentT?.children.Remove(this);
			parentT = value;
			value?.children.Add(this);
		}
		public Transform root => parentT == null ? this : parentT.root;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		internal IEnumerable<Transform> SelfAndDescendants() => new[] { this }.Concat(children.ToList().SelectMany(c => c.SelfAndDescendants()));

		Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);
		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.TransformPoint(localPosition);
			set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => parentT == null ? localRotation : parentT.rotation * localRotation;
			set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
		}
		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
		public void Translate(Vector3 translation) => position += rotation * translation;
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
	}
}
