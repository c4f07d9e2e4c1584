// Stand-in for the Unity engine, which no registry serves and which is not rebuilt: only what the
// scripts call and what example/ needs to play Unity's part. Objects and their scripts' lifecycle,
// frames and Invoke, transforms, PlayerPrefs kept in memory, the scene asked for, what OnGUI drew,
// and the UI's Button and Text. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static void Destroy (Object obj) {
			if (obj is GameObject g) {
				g.destroyed = true;
				GameObject.all.Remove (g);
			}
		}
		public static T[] FindObjectsOfType<T> (bool includeInactive = false) where T : Object {
			return GameObject.all.Where (g => includeInactive || g.activeSelf)
				.SelectMany (g => g.components.Prepend<Object> (g)).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject (string name = "New Game Object") {
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			all.Add (this);
		}
		public void SetActive (bool value) {
			if (activeSelf == value) return;
			activeSelf = value;
			if (value) foreach (var s in Scripts ()) s.Enable ();
		}
		public bool CompareTag (string value) => tag == value;
		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));
		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			c.name = name;
			components.Add (c);
			if (activeSelf && c is MonoBehaviour s) s.Enable ();
			return c;
		}
		/// <summary>Calls that method, private ones too, on each script of this object.</summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (var s in Scripts ()) s.Call (methodName, value);
		}
		public static GameObject FindGameObjectWithTag (string tag) => all.FirstOrDefault (g => g.activeSelf && g.tag == tag);
		MonoBehaviour[] Scripts () => components.OfType<MonoBehaviour> ().ToArray ();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Collider : Component {
	}

	public class MonoBehaviour : Component {
		bool awake, started;
		readonly List<(float at, string method)> invokes = new List<(float, string)> ();

		public void Invoke (string methodName, float time) => invokes.Add ((Time.time + time, methodName));
		public static void print (object message) => Debug.Log (message);

		bool Live => gameObject.activeSelf && !gameObject.destroyed;
		internal void Enable () {
			if (!awake) {
				awake = true;
				Call ("Awake");
			}
			Call ("OnEnable");
		}
		/// <summary>Invokes due by this frame run on inactive objects too, as in Unity; Start and Update on active ones.</summary>
		internal void Frame () {
			foreach (var i in invokes.Where (i => i.at < Time.time + Time.deltaTime / 2).ToList ()) {
				invokes.Remove (i);
				if (!gameObject.destroyed) Call (i.method);
			}
			if (!Live) return;
			if (!started) {
				started = true;
				Call ("Start");
			}
			Call ("Update");
		}
		internal void Gui () {
			if (Live) Call ("OnGUI");
		}
		/// <summary>A script's exception is printed and the frame goes on, as Unity logs it.</summary>
		internal void Call (string method, object value = null) {
			var m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke (this, value == null ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator * (Vector3 a, float f) => new Vector3 (a.x * f, a.y * f, a.z * f);
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public class Transform : Component {
		Vector3 angles;
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		/// <summary>Degrees from 0 to 360, as Unity gives them.</summary>
		public Vector3 eulerAngles {
			get => angles;
			set => angles = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z));
		}
		static float Wrap (float degrees) => (degrees % 360 + 360) % 360;

		/// <summary>Turns forward (+z) to the target: yaw about y, then pitch about x (up is negative).</summary>
		public void LookAt (Transform target) {
			var d = target.position - position;
			const float deg = 180 / MathF.PI;
			eulerAngles = new Vector3 (-MathF.Atan2 (d.y, MathF.Sqrt (d.x * d.x + d.z * d.z)) * deg, MathF.Atan2 (d.x, d.z) * deg, 0);
		}
		/// <summary>About its own axes; adding to eulerAngles is exact while z stays 0.</summary>
		public void Rotate (float x, float y, float z) => eulerAngles += new Vector3 (x, y, z);
	}

	public class Material : Object {
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public static class Time {
		public static float time { get; private set; }
		public static float deltaTime => 0.02f;

		/// <summary>The host lets seconds pass in frames: due Invokes, Start/Update, then OnGUI.</summary>
		public static void Pass (float seconds) {
			for (float end = time + seconds; time + deltaTime / 2 < end;) {
				time += deltaTime;
				var scripts = Object.FindObjectsOfType<MonoBehaviour> (true);
				foreach (var s in scripts) s.Frame ();
				GUILayout.drawn.Clear ();
				foreach (var s in scripts) s.Gui ();
			}
		}
	}

	public static class Application {
		/// <summary>The scene asked for last, which the host loads.</summary>
		public static string loadedLevelName;
		/// <summary>There is no browser: the URL is printed and kept.</summary>
		public static string openedURL;

		public static void LoadLevel (string name) => loadedLevelName = name;
		public static void OpenURL (string url) {
			openedURL = url;
			Debug.Log ("open " + url);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static bool HasKey (string key) => ints.ContainsKey (key);
		public static int GetInt (string key, int defaultValue = 0) => ints.TryGetValue (key, out var v) ? v : defaultValue;
		public static void SetInt (string key, int value) => ints[key] = value;
		public static void DeleteAll () => ints.Clear ();
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	/// <summary>Keeps what OnGUI drew in the last frame: labels, and buttons in brackets.</summary>
	public static class GUILayout {
		public static readonly List<string> drawn = new List<string> ();
		/// <summary>The caption the host pressed; its Button returns true once.</summary>
		public static string pressed;

		public static void Label (string text) => drawn.Add (text);
		public static bool Button (string text) {
			drawn.Add ("[" + text + "]");
			if (pressed != text) return false;
			pressed = null;
			return true;
		}
		public static void BeginHorizontal () {
		}
		public static void EndHorizontal () {
		}
	}
}

namespace UnityEngine.UI {
	public class Button : Component {
		public bool interactable = true;
	}

	public class Text : Component {
		public string text;
	}
}
