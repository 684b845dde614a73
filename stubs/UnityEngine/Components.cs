// Stand-in for the Unity engine: the built-in components and assets, holding what the scripts
// read and write. Nothing is drawn or played, and no physics runs: the host sets what physics
// would compute (velocities, wheel rpm, grounding, slip).
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIElement : Behaviour
	{
		// The screen rectangle a GUI element covers, from its position in the viewport and its inset.
		internal virtual Rect ScreenRect(Rect inset)
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width + inset.x, p.y * Screen.height + inset.y,
				s.x * Screen.width + inset.width, s.y * Screen.height + inset.height);
		}
		/// <summary>
		/// GUIText keeps this base test, so it never reports a hit here. In Unity, a GUIText tests
		/// its screen area.
		/// </summary>
		public virtual bool HitTest(Vector3 screenPosition) => false;
	}

	public class GUITexture : GUIElement
	{
		public Rect pixelInset { get; set; }
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public override bool HitTest(Vector3 screenPosition) => ScreenRect(pixelInset).Contains(screenPosition);
	}

	public class GUIText : GUIElement
	{
		Material textMaterial;
		public string text { get; set; } = "";
		public Material material { get => textMaterial ??= new Material(); set => textMaterial = value; }
		public Vector2 pixelOffset { get; set; }
		public int fontSize { get; set; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		Material ownMaterial;
		public bool enabled { get; set; } = true;
		public Material material { get => ownMaterial ??= new Material(); set => ownMaterial = value; }
	}

	public class ParticleRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
	}

	public class MeshFilter : Component
	{
		Mesh ownMesh;
		public Mesh mesh { get => ownMesh ??= new Mesh(); set => ownMesh = value; }
	}

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioSource : Behaviour
	{
		/// <summary>host: every clip played, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }
		public void PlayOneShot(AudioClip clip) => played.Add(clip);
		/// <summary>
		/// isPlaying stays true until Pause because nothing plays out, unlike Unity, where a
		/// non-looping clip stops at its end.
		/// </summary>
		public void Play() { isPlaying = true; played.Add(clip); }
		public void Pause() => isPlaying = false;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;
		public float farClipPlane { get; set; } = 1000;
		public Matrix4x4 projectionMatrix { get; set; }
		public float[] layerCullDistances { get; set; } = new float[32];
		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = transform.InverseTransformPoint(position);
			float f = pixelHeight / 2f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			return new Vector3(pixelWidth / 2f + l.x / l.z * f, pixelHeight / 2f + l.y / l.z * f, l.z);
		}
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1;
	}

	public class LensFlare : Behaviour { }

	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		public AnimationClip clip { get; set; }
	}

	public class PhysicMaterial : Object { }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 centerOfMass { get; set; }
		public float drag { get; set; }
		public float mass { get; set; } = 1;
		/// <summary>host: the forces added since the last physics step.</summary>
		public Vector3 force { get; set; }
		/// <summary>
		/// Forces only accumulate in force for the host, and velocity is untouched. In Unity,
		/// physics turns them into motion.
		/// </summary>
		public void AddForce(Vector3 f) => force += f;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public PhysicMaterial material { get; set; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float height { get; set; } = 2;
	}

	public struct WheelFrictionCurve
	{
		public float stiffness { get; set; }
	}

	public struct WheelHit
	{
		public float sidewaysSlip;
	}

	public class WheelCollider : Collider
	{
		/// <summary>
		/// Settable here so the host can supply it, unlike Unity, where rpm and isGrounded are
		/// read-only and set by physics.
		/// </summary>
		public float rpm { get; set; }
		public float motorTorque { get; set; }
		public float brakeTorque { get; set; }
		public float steerAngle { get; set; }
		public float mass { get; set; } = 1;
		public float suspensionDistance { get; set; } = 0.3f;
		public WheelFrictionCurve forwardFriction { get; set; } = new WheelFrictionCurve { stiffness = 1 };
		public WheelFrictionCurve sidewaysFriction { get; set; } = new WheelFrictionCurve { stiffness = 1 };
		public bool isGrounded { get; set; } = true;
		/// <summary>host: the contact physics would report while grounded.</summary>
		public WheelHit groundHit;
		public bool GetGroundHit(out WheelHit hit)
		{
			hit = isGrounded ? groundHit : default;
			return isGrounded;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Vector3 relativeVelocity;
	}
}
