// Stand-in for the Unity engine: only what the game's scripts call, and what example/ (the stand-in player) needs to drive them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;
		public float destroyTime = float.PositiveInfinity;

		public static void Destroy (Object obj, float t) {
			obj.destroyTime = Math.Min (obj.destroyTime, Time.time + t);
		}
	}

	public class GameObject : Object {

		public static List<GameObject> scene = new List<GameObject> ();
		public string tag = "Untagged";
		public Transform transform;
		List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public void SetActive (bool value) {
			active = value;
		}

		public static GameObject Find (string name) {
			return scene.Find (g => g.active && g.name == name);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}

		/// <summary>
		/// A message that no component answers does nothing here, whereas Unity's SendMessage by
		/// default logs an error for a missing receiver.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components) {
				MethodInfo method = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (c is MonoBehaviour && method != null)
					method.Invoke (c, value == null ? null : new [] { value });
			}
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float distance = (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			float f = maxDistanceDelta / distance;
			return new Vector3 (current.x + d.x * f, current.y + d.y * f, current.z + d.z * f);
		}
	}

	public struct Quaternion {

		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion LookRotation (Vector3 forward) {
			if (forward.x == 0 && forward.y == 0 && forward.z == 0)
				return new Quaternion (0, 0, 0, 1);
			double yaw = Math.Atan2 (forward.x, forward.z) / 2;
			double pitch = -Math.Atan2 (forward.y, Math.Sqrt (forward.x * forward.x + forward.z * forward.z)) / 2;
			return new Quaternion ((float)(Math.Cos (yaw) * Math.Sin (pitch)), (float)(Math.Sin (yaw) * Math.Cos (pitch)),
				(float)(-Math.Sin (yaw) * Math.Sin (pitch)), (float)(Math.Cos (yaw) * Math.Cos (pitch)));
		}
	}

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Animator : Component {

		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			return bools.ContainsKey (name) && bools [name];
		}
	}

	public class AudioSource : Component {

		public bool isPlaying;
		public bool mute;

		public void Play () {
			isPlaying = true;
		}
	}

	public class Material : Object {
	}

	public class Renderer : Component {

		public Material material;
	}

	public class SpriteRenderer : Renderer {

		public Color color;
	}

	public class Collider : Component {
	}

	public class Rigidbody : Component {

		public float drag;
	}

	public static class PlayerPrefs {

		/// <summary>
		/// Kept only in memory for the process, unlike Unity, which saves PlayerPrefs across runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		static Dictionary<string, string> strings = new Dictionary<string, string> ();

		public static int GetInt (string key) {
			return ints.ContainsKey (key) ? ints [key] : 0;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}

		public static string GetString (string key) {
			return strings.ContainsKey (key) ? strings [key] : "";
		}

		public static void SetString (string key, string value) {
			strings [key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
			strings.Clear ();
		}
	}

	public static class Time {

		public static float timeScale = 1;
		public static float time;
	}

	public enum KeyCode { Escape }

	public static class Input {

		public static HashSet<KeyCode> held = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) {
			return held.Contains (key);
		}
	}

	public static class Debug {

		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {

		public static int levelToLoad = -1;
		public static bool quit;

		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}

		public static void LoadLevel (int index) {
			levelToLoad = index;
		}

		public static void Quit () {
			quit = true;
		}
	}
}
