// Stand-in for the Unity engine, not Unity's code: only the members that the game's scripts and play/ call.
// No physics simulation, rendering or sound: nothing moves or falls by itself, and a Rigidbody's mass is 1.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var o = (GameObject)original;
			var clone = new GameObject(o.name + "(Clone)") { tag = o.tag };
			foreach (var c in o.components.Where(c => c is not Transform)) {
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj, float t = 0) {
			Application.dying.Add(((GameObject)obj, Time.time + t));
		}
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool started;
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Application.objects.Add(this);
		}

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			active = value;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject FindGameObjectWithTag(string tag) => Application.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

		public void SendMessage(string methodName, object value = null) {
			if (!activeInHierarchy) return;
			foreach (var c in components.OfType<MonoBehaviour>()) {
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				parentTransform?.children.Add(this);
			}
		}

		public int childCount => children.Count;
		public Vector3 up => rotation * new Vector3(0, 1, 0);

		public void Rotate(float x, float y, float z) {
			rotation = rotation * Quaternion.Euler(new Vector3(x, y, z));
		}

		public void LookAt(Transform target) {
			var d = N.Vector3.Normalize((N.Vector3)target.position - position);
			rotation = new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), -MathF.Asin(d.Y), 0) };
		}
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component {
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode) {
			velocity = velocity + force;
		}

		public void AddForce(float x, float y, float z, ForceMode mode) {
			AddForce(new Vector3(x, y, z), mode);
		}
	}

	public class Collider : Component { }

	public class Collision {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool(string name) => bools.GetValueOrDefault(name);
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
	}

	public struct Quaternion {
		internal N.Quaternion q;

		public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };

		public static Quaternion Euler(Vector3 euler) {
			var r = euler * (MathF.PI / 180);
			return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(r.y, r.x, r.z) };
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };
		public static Vector3 operator *(Quaternion a, Vector3 v) => N.Vector3.Transform(v, a.q);
		public override string ToString() => FormattableString.Invariant($"({q.X:F1}, {q.Y:F1}, {q.Z:F1}, {q.W:F1})");
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public enum KeyCode { D, F, R, UpArrow }

	public static class Input {
		public static List<KeyCode> pressed = new List<KeyCode>();

		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
	}

	public static class Physics {
		public static Vector3 gravity;
	}

	public static class Application {
		public static int loadedLevel;
		public static bool quitting;
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<(GameObject o, float t)> dying = new List<(GameObject, float)>();
		static int load = -1;

		public static void LoadLevel(int index) {
			load = index;
		}

		public static void Quit() {
			quitting = true;
		}

		// One frame: Start, FixedUpdate and Update to the active objects; true when a level was loaded.
		public static bool Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			var live = objects.ToList();
			foreach (var o in live.Where(o => !o.started && o.activeInHierarchy)) {
				o.started = true;
				o.SendMessage("Start");
			}
			foreach (var o in live) o.SendMessage("FixedUpdate");
			foreach (var o in live) o.SendMessage("Update");
			Time.time += deltaTime;
			Input.pressed.Clear();
			dying.RemoveAll(d => {
				if (d.t > Time.time) return false;
				objects.Remove(d.o);
				d.o.transform.parent = null;
				return true;
			});
			if (load < 0) return false;
			objects.Clear();
			loadedLevel = load;
			load = -1;
			return true;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}
