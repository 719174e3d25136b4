// Stand-in for the Unity engine (UnityEngine), which is not rebuilt: only the members the game
// calls, plus a small player loop that a host runs once a frame. Nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool gone;
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null) && !o.gone;
		}
		public static bool operator == (Object a, Object b) {
			return ReferenceEquals (a, b) || (!a && !b);
		}
		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}
		public override bool Equals (object o) {
			return base.Equals (o);
		}
		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		/// <summary>
		/// Copies the object, or a component's object, with its components and children; the copy
		/// is named "NAME(Clone)".
		/// </summary>
		public static Object Instantiate (Object original) {
			Component c = original as Component;
			GameObject source = c ? c.gameObject : (GameObject)original;
			GameObject copy = Copy (source, null, source.name + "(Clone)");
			return c ? copy.components [source.components.IndexOf (c)] : (Object)copy;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Object copy = Instantiate (original);
			((copy as GameObject) ?? ((Component)copy).gameObject).transform.position = position;
			return copy;
		}

		static GameObject Copy (GameObject source, Transform parent, string name) {
			GameObject copy = new GameObject (name);
			copy.active = source.active;
			copy.transform.parent = parent;
			copy.transform.position = source.transform.position;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip (1)) {
				Component k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				if (k is MonoBehaviour)
					((MonoBehaviour)k).state = 0;
				copy.components.Add (k);
			}
			foreach (Transform child in source.transform.children)
				Copy (child.gameObject, copy.transform, child.name);
			return copy;
		}

		/// <summary>
		/// Destroys the object at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj)
				PlayerLoop.doomed.Add (obj);
		}

		public static void DestroyImmediate (Object obj) {
			if (!obj)
				return;
			obj.gone = true;
			if (obj is Component) {
				Component c = (Component)obj;
				c.gameObject.components.Remove (c);
				PlayerLoop.Call (c, "OnDestroy");
				return;
			}
			GameObject g = (GameObject)obj;
			foreach (Transform child in g.transform.children.ToList ())
				DestroyImmediate (child.gameObject);
			foreach (Component k in g.components) {
				k.gone = true;
				PlayerLoop.Call (k, "OnDestroy");
			}
			g.transform.parent = null;
			PlayerLoop.objects.Remove (g);
		}

		/// <summary>
		/// Keeps the object's root through level loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {
			Transform t = target is GameObject ? ((GameObject)target).transform : ((Component)target).transform;
			while (t.parent)
				t = t.parent;
			t.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool active = true;
		internal bool kept;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return active && (!transform.parent || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Looks on this object first, then through its children, depth first.
		/// </summary>
		public T GetComponentInChildren<T> () {
			T found = GetComponent<T> ();
			foreach (Transform child in transform.children) {
				if (found != null)
					break;
				found = child.gameObject.GetComponentInChildren<T> ();
			}
			return found;
		}

		/// <summary>
		/// Finds a live, active object by name, or null.
		/// </summary>
		public static GameObject Find (string name) {
			return PlayerLoop.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method of that name, public or not, on every behaviour of this object.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (Component c in components.ToList ())
				PlayerLoop.Call (c, methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource> (); }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () {
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (!ReferenceEquals (parentTransform, null))
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (!ReferenceEquals (value, null))
					value.children.Add (this);
			}
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal int state;

		/// <summary>
		/// Runs the named coroutine to its first yield now and resumes it on later frames.
		/// </summary>
		public void StartCoroutine (string methodName, object value) {
			MethodInfo method = GetType ().GetMethod (methodName, PlayerLoop.Any);
			PlayerLoop.Resume (this, (IEnumerator)method.Invoke (this, new object[] { value }));
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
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
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white {
			get { return new Color (1, 1, 1, 1); }
		}
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class RuntimeAnimatorController : Object {
	}

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
		public int sortingOrder;
		public Color color = Color.white;
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Animator : Behaviour {
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	public class ParticleSystem : Component {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void Play () {
			Debug.Log ("plays " + clip.name);
		}

		public void PlayOneShot (AudioClip clip) {
			Debug.Log ("plays " + clip.name);
		}
	}

	public static class Resources {
		/// <summary>
		/// The file Resources/PATH.* beside the program gives an asset named after it; none gives
		/// null.
		/// </summary>
		public static T Load<T> (string path) where T : Object, new() {
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			string name = Path.GetFileName (path);
			if (!Directory.Exists (dir) || Directory.GetFiles (dir, name + ".*").Length == 0)
				return null;
			return new T { name = name };
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void LogError (object message) {
			Console.WriteLine ("Error: " + message);
		}
	}

	/// <summary>
	/// Values are typed per key: reading a key as another type gives the default. Kept for the
	/// process.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static bool HasKey (string key) {
			return prefs.ContainsKey (key);
		}

		public static int GetInt (string key, int defaultValue = 0) {
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "") {
			object value;
			return prefs.TryGetValue (key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}

		public static void SetString (string key, string value) {
			prefs [key] = value;
		}
	}

	public static class Application {
		internal static string nextLevel;
		public static bool quit;
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// At the end of the frame, destroys all that is not kept and names the new level.
		/// </summary>
		public static void LoadLevel (string name) {
			nextLevel = name;
		}

		public static void Quit () {
			Debug.Log ("Application.Quit");
			quit = true;
		}
	}

	public enum KeyCode {
		None = 0,
		Escape = 27
	}

	/// <summary>
	/// Set by the host: the key down in this frame, and the pointer.
	/// </summary>
	public static class Input {
		public static KeyCode keyDown;
		public static Vector3 mousePosition;

		public static bool GetKeyDown (KeyCode key) {
			return key == keyDown;
		}
	}

	public static class Screen {
		public static int width = 480;
		public static int height = 800;
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
	}

	public static class Mathf {
		public static int FloorToInt (float f) {
			return (int)Math.Floor (f);
		}

		public static float Abs (float f) {
			return Math.Abs (f);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int seed {
			set { random = new System.Random (value); }
		}

		public static int Range (int min, int max) {
			return min < max ? random.Next (min, max) : min;
		}
	}

	/// <summary>
	/// The host calls Step once a frame: Awake then Start once for each new behaviour of an active
	/// object, Update for the enabled ones, coroutine steps, then pending destroys and the level
	/// load. Step returns true when a level was loaded, for the host to build its scene.
	/// </summary>
	public static class PlayerLoop {
		internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Object> doomed = new List<Object> ();
		static List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>> ();
		static Dictionary<IEnumerator, float> wakeAt = new Dictionary<IEnumerator, float> ();

		public static bool Step (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> live = objects.Where (g => g.activeInHierarchy)
				.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour b in live.Where (b => b.state == 0)) {
				b.state = 1;
				Call (b, "Awake");
			}
			foreach (MonoBehaviour b in live.Where (b => b.state == 1 && b.enabled && !doomed.Contains (b.gameObject))) {
				b.state = 2;
				Call (b, "Start");
			}
			foreach (MonoBehaviour b in live.Where (b => b.state == 2 && b.enabled))
				Call (b, "Update");
			foreach (var routine in routines.ToList ()) {
				if (!routine.Key)
					routines.Remove (routine);
				else if (Time.time >= wakeAt [routine.Value]) {
					routines.Remove (routine);
					Resume (routine.Key, routine.Value);
				}
			}
			foreach (Object o in doomed.ToList ())
				Object.DestroyImmediate (o);
			doomed.Clear ();
			Input.keyDown = KeyCode.None;
			if (Application.nextLevel == null)
				return false;
			foreach (GameObject g in objects.Where (g => !g.transform.parent && !g.kept).ToList ())
				Object.DestroyImmediate (g);
			Application.loadedLevelName = Application.nextLevel;
			Application.nextLevel = null;
			return true;
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
			if (!Run (() => routine.MoveNext ()))
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			wakeAt [routine] = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add (new KeyValuePair<MonoBehaviour, IEnumerator> (owner, routine));
		}

		/// <summary>
		/// Calls a message method by name, public or not, if the component has one. As in the
		/// engine, an exception is logged and the frame goes on.
		/// </summary>
		internal static void Call (Component c, string method) {
			MethodInfo m = c.GetType ().GetMethod (method, Any, null, Type.EmptyTypes, null);
			if (m != null)
				Run (() => m.Invoke (c, null) == null);
		}

		static bool Run (Func<bool> action) {
			try {
				return action ();
			} catch (Exception e) {
				Debug.LogError (e is TargetInvocationException ? e.InnerException : e);
				return false;
			}
		}
	}
}
