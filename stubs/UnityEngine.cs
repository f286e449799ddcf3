// Stand-in for the Unity engine: the members src/ and a host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object { public static implicit operator bool (Object o) => o != null; }

public class Attached : Object {
	internal GameObject owner;
	public Transform transform => GetComponent<Transform>();
	public Renderer renderer => GetComponent<Renderer>();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public Camera camera => GetComponent<Camera>();
	public AudioSource audio => GetComponent<AudioSource>();
	public Animation animation => GetComponent<Animation>();
	public T GetComponent<T> () where T : Component => owner.components.OfType<T>().FirstOrDefault();

	public void SendMessage (string name, SendMessageOptions options) {
		bool received = false;
		if (owner.activeSelf)
			foreach (Component c in owner.components) {
				MethodInfo m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, null);
				received |= m != null;
			}
		if (!received && options == SendMessageOptions.RequireReceiver)
			Console.Error.WriteLine($"SendMessage {name} has no receiver!");
	}
}

public class Component : Attached { public GameObject gameObject => owner; }

public class MonoBehaviour : Component {}

public class GameObject : Attached {
	public static List<GameObject> scene = new();
	internal List<Component> components = new();
	public int layer;
	public bool activeSelf = true;

	public GameObject (string name) {
		owner = this;
		AddComponent<Transform>();
		scene.Add(this);
	}

	public void SetActive (bool value) => activeSelf = value;

	public T AddComponent<T> () where T : Component, new() {
		T c = new T { owner = this };
		components.Add(c);
		return c;
	}
}

public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
public enum KeyCode { None, Escape }

public class Transform : Component {
	public Vector3 position, eulerAngles;
	public void Rotate (float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
}

public struct Vector3 {
	public float x, y, z;
	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero => new Vector3(0, 0, 0);
	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	public static Vector3 operator + (Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator * (Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public struct Color {
	public float r, g, b;
	public static Color red => new() { r = 1 };
	public static Color green => new() { g = 1 };
	public static Color Lerp (Color a, Color b, float t) {
		t = Math.Clamp(t, 0, 1);
		return new() { r = a.r + (b.r - a.r) * t, g = a.g + (b.g - a.g) * t, b = a.b + (b.b - a.b) * t };
	}
	public override string ToString () => $"RGB({r:0.##}, {g:0.##}, {b:0.##})";
}

public static class Mathf {
	public static float PingPong (float t, float length) => length - Math.Abs(t % (length * 2) - length);
}

public struct LayerMask { public int value; }

/// <summary>
/// Unlike Unity, where time is read-only and deltaTime is scaled by timeScale, the host sets both
/// here, so deltaTime stays 0.1 even at time scale 0.
/// </summary>
public static class Time { public static float deltaTime, time, timeScale = 1; }

public static class Input {
	public static KeyCode key;
	public static int mouseButtonDown = -1, mouseButtonUp = -1;
	public static Vector3 mousePosition;
	public static bool GetKey (KeyCode k) => key == k;
	public static bool GetMouseButtonDown (int button) => mouseButtonDown == button;
	public static bool GetMouseButtonUp (int button) => mouseButtonUp == button;
}

public static class Application {
	public static string loadedLevelName;
	/// <summary>
	/// Unlike Unity, the switch is immediate and creates nothing; only the list and the name
	/// change.
	/// </summary>
	public static void LoadLevel (string name) {
		GameObject.scene.Clear();
		loadedLevelName = name;
	}
}

public struct Ray { public Vector3 origin, direction; }

public struct RaycastHit { public Collider collider; }

public static class Physics {
	static IEnumerable<Collider> Colliders () => GameObject.scene.Where(g => g.activeSelf).Select(g => g.GetComponent<Collider>()).Where(c => c);

	/// <summary>
	/// Each collider counts as a sphere of radius 0.5 at its position, not its real bounds.
	/// </summary>
	public static Collider[] OverlapSphere (Vector3 position, float radius, LayerMask layerMask) =>
		Colliders().Where(c => (layerMask.value >> c.gameObject.layer & 1) == 1 && (c.transform.position - position).magnitude < radius + 0.5f).ToArray();

	public static bool Raycast (Ray ray, out RaycastHit hit, float distance) {
		hit = new();
		foreach (Collider c in Colliders()) {
			Vector3 d = c.transform.position - ray.origin, u = ray.direction;
			float along = d.x * u.x + d.y * u.y + d.z * u.z;
			if (along >= 0 && along <= distance && (d - u * along).magnitude <= 0.5f) {
				distance = along;
				hit.collider = c;
			}
		}
		return hit.collider;
	}
}

public class Collider : Component {}

public class CharacterController : Collider { public void Move (Vector3 motion) => transform.position += motion; }

public class Rigidbody : Component {
	public Vector3 velocity;
	public void AddExplosionForce (float force, Vector3 position, float radius) {
		Vector3 d = transform.position - position;
		float gap = d.magnitude;
		if (gap > 0 && gap < radius)
			velocity += d * (force * (1 - gap / radius) / gap);
	}
}

public class Camera : Component {
	/// <summary>
	/// Unlike a real camera projection, screen pixels just offset the origin and the ray always
	/// points along +z.
	/// </summary>
	public Ray ScreenPointToRay (Vector3 p) => new() { origin = transform.position + new Vector3(p.x, p.y, 0), direction = new(0, 0, 1) };
}

public class Renderer : Component { public Material material = new(); }

public class Material : Object {
	public Texture mainTexture;
	public Color color;
}

public class Texture : Object {}
public class AudioClip : Object {}

public class AudioSource : Component {
	public AudioClip clip;
	public bool isPlaying;
	public void Play () => isPlaying = true;
}

public class Animation : Component {
	string playing;
	public void Play (string name) => playing = name;
	public bool IsPlaying (string name) => playing == name;
}

public static class Gizmos {
	public static Color color;
	/// <summary>
	/// Prints a line instead of drawing, which the gizmo test reads.
	/// </summary>
	public static void DrawWireSphere (Vector3 center, float radius) => Console.WriteLine($"wire sphere at {center}, radius {radius}, {color}");
}
