// Stand-in for the Unity engine, which cannot run here and is not rebuilt: only the members that
// src/ and example/ call. It draws nothing; what the game would show is printed as lines of text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>The current scene and the player loop, run by the host in place of the engine.</summary>
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject> ();
		// A click that the host passed on for this frame's GUI pass, in pixels from the top left.
		public static Vector3? click;

		/// <summary>One frame: Start once on each new behaviour, then Update, then OnGUI, on the active objects.</summary>
		public static void Frame () {
			foreach (var go in scene.ToArray ()) if (go.activeSelf)
				foreach (var c in go.components.Where (c => !c.started).ToArray ()) {
					c.started = true;
					c.Call ("Start", null);
				}
			foreach (var go in scene.ToArray ()) if (go.activeSelf) go.SendMessage ("Update");
			foreach (var go in scene.ToArray ()) if (go.activeSelf) go.SendMessage ("OnGUI");
			click = null;
		}

		/// <summary>A fresh start of the game: no objects, no saved ints, level 0.</summary>
		public static void Reset () {
			foreach (var go in scene.ToArray ()) Object.Destroy (go);
			PlayerPrefs.ints.Clear ();
			Application.loadedLevel = 0;
		}
	}

	public class Object {
		public string name;
		internal bool destroyed;

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Console.WriteLine ($"Instantiate {copy.name} at {position}");
			return copy;
		}

		public static void Destroy (GameObject obj) {
			Engine.scene.Remove (obj);
			obj.destroyed = true;
			foreach (var c in obj.components) c.destroyed = true;
		}

		public static void DontDestroyOnLoad (GameObject target) => target.kept = true;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) => (object)a == null || a.destroyed ? (object)b == null || b.destroyed : (object)a == b;
		public static bool operator != (Object a, Object b) => !(a == b);
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform = new Transform ();
		public bool activeSelf = true;
		internal bool kept;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Engine.scene.Add (this);
		}

		public static GameObject Find (string name) => Engine.scene.Find (go => go.activeSelf && go.name == name);
		public static GameObject FindWithTag (string tag) => Engine.scene.Find (go => go.activeSelf && go.tag == tag);
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		/// <summary>Attaches a new T, gives its public GUIStyle fields a style as the serializer would, and calls its Awake.</summary>
		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add (c);
			foreach (var f in typeof (T).GetFields ()) if (f.FieldType == typeof (GUIStyle)) f.SetValue (c, new GUIStyle ());
			c.Call ("Awake", null);
			return c;
		}

		/// <summary>Calls methodName, private ones included, on each component that has it.</summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (var c in components.ToArray ()) c.Call (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;
		public Transform transform => gameObject.transform;

		internal void Call (string method, object value) =>
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, value == null ? null : new[] { value });
	}

	public class MonoBehaviour : Component { }

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;
	}

	public record struct Vector3 (float x, float y, float z);

	// Holds the Euler angles it was made from; nothing here turns by it.
	public record struct Quaternion (float x, float y, float z) {
		public static Quaternion Euler (float x, float y, float z) => new Quaternion (x, y, z);
	}

	public record struct Rect (float x, float y, float width, float height) {
		public bool Contains (Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Texture { }

	public class GUIStyle {
		public int fontSize;
	}

	public static class GUI {
		public static void DrawTexture (Rect position, Texture image) => Console.WriteLine ($"Texture {position}");

		public static void Label (Rect position, string text, GUIStyle style) =>
			Console.WriteLine ($"Label \"{text.ReplaceLineEndings (" ")}\" {position} font {style.fontSize}");

		/// <summary>True when the host's click lies inside position; the click is then used up.</summary>
		public static bool Button (Rect position, string text, GUIStyle style) {
			Console.WriteLine ($"Button \"{text}\" {position} font {style.fontSize}");
			if (Engine.click is not Vector3 c || !position.Contains (c)) return false;
			Engine.click = null;
			return true;
		}
	}

	public static class Screen {
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel (int index) {
			Console.WriteLine ($"LoadLevel {index}");
			foreach (var go in Engine.scene.ToArray ()) if (!go.kept) Object.Destroy (go);
			loadedLevel = index;
		}

		public static void OpenURL (string url) => Console.WriteLine ($"OpenURL {url}");
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints[key] = value;
	}
}
