// A plain stand-in for the Unity engine, which no registry serves. It draws nothing: it holds the
// members that src/ calls, and the engine's own part that the start (example/) and the tests need:
// objects and components, SendMessage, and Application.Run, the frame step that runs Awake, Start,
// FixedUpdate, Update, coroutines on game time and a pending LoadLevel, whose scene the host builds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static bool operator == (Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object other) { return other is Vector3 v && v == this; }
		public override int GetHashCode () { return (x, y, z).GetHashCode(); }
		public override string ToString () { return $"({x:0.###}, {y:0.###}, {z:0.###})"; }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta) return target;
			float k = maxDistanceDelta / distance;
			return new Vector3(current.x + dx * k, current.y + dy * k, current.z + dz * k);
		}
	}

	/// <summary>Keeps a rotation as its Euler angles: the scripts turn about one axis at a time.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3(x % 360, y % 360, z % 360) };
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}

	public class Object {
		internal bool destroyed;

		public static void Destroy (Object obj) {
			obj.destroyed = true;
			if (obj is GameObject go) GameObject.all.Remove(go);
			else if (obj is Component c) c.gameObject.components.Remove(c);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).keep = true;
		}

		public static T[] FindObjectsOfType<T> () where T : class {
			return GameObject.all.Cast<object>().Concat(GameObject.all.SelectMany(go => go.components)).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool keep;
		public string name;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		/// <summary>Adds the component and calls its Awake at once, as the engine does.</summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			component.Call("Awake");
			return component;
		}

		public T GetComponent<T> () where T : class {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Calls the method of that name, private ones too, on every component that has it.</summary>
		public void SendMessage (string methodName) {
			foreach (Component c in components.ToArray()) c.Call(methodName);
		}

		public static GameObject Find (string name) {
			return all.Find(go => go.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return all.FindAll(go => go.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		internal bool alive { get { return !destroyed && !gameObject.destroyed; } }

		internal void Call (string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			method?.Invoke(this, null);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			Vector3 e = rotation.eulerAngles;
			rotation = Quaternion.Euler(e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
		internal static List<(MonoBehaviour owner, IEnumerator routine, int frame)> waiting = new List<(MonoBehaviour, IEnumerator, int)>();
		internal bool started;

		/// <summary>Runs the routine to its first yield; it goes on in the frame its wait ends in.</summary>
		public void StartCoroutine (IEnumerator routine) {
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			waiting.Add((this, routine, Time.frameCount + (wait == null ? 1 : (int)Math.Round(wait.seconds / Time.deltaTime))));
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}
	}

	public class MeshRenderer : Component {
		public bool enabled = true;
	}

	public static class Time {
		public static float deltaTime = 0.02f;
		public static int frameCount;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key, int defaultValue) {
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll () {
			ints.Clear();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		/// <summary>The host's part: makes the objects of the scene with that build index.</summary>
		public static Action<int> buildScene;
		public static int loadedLevel = -1;
		static int pendingLevel = -1;

		/// <summary>Takes effect at the start of the next frame.</summary>
		public static void LoadLevel (int index) {
			pendingLevel = index;
		}

		/// <summary>Runs frames of Time.deltaTime until that much game time has passed.</summary>
		public static void Run (float seconds) {
			for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) Frame();
		}

		static void Frame () {
			if (pendingLevel >= 0) {
				foreach (GameObject go in Object.FindObjectsOfType<GameObject>()) if (!go.keep) Object.Destroy(go);
				loadedLevel = pendingLevel;
				pendingLevel = -1;
				buildScene(loadedLevel);
			}
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) {
				if (b.enabled && !b.started && b.alive) {
					b.started = true;
					b.Call("Start");
				}
			}
			MonoBehaviour[] live = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (string message in new[] { "FixedUpdate", "Update" }) {
				foreach (MonoBehaviour b in live) if (b.enabled && b.started && b.alive) b.Call(message);
			}
			foreach (var w in MonoBehaviour.waiting.ToArray()) {
				if (w.frame > Time.frameCount) continue;
				MonoBehaviour.waiting.Remove(w);
				if (w.owner.alive) w.owner.StartCoroutine(w.routine);
			}
			Time.frameCount++;
		}
	}
}
