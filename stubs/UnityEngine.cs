// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): the members that the scripts call, and Host,
// which plays Unity's part: scenes by build index, frames, Invoke, coroutines, input and trigger contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.Advertisements { }

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;
		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var clone = Clone (original, null);
			clone.name += "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
		/// <summary>
		/// Components are copied shallowly, so fields that point into the original's hierarchy
		/// still point there, unlike Unity, which remaps them to the clone.
		/// </summary>
		static GameObject Clone (GameObject original, Transform parent) {
			var clone = new GameObject (original.name) { tag = original.tag, active = original.active };
			clone.transform.parent = parent;
			clone.transform.position = original.transform.position;
			foreach (var component in original.components.Where (c => !(c is Transform))) {
				var copy = (Component) component.MemberwiseClone ();
				copy.gameObject = clone;
				if (copy is MonoBehaviour script)
					script.started = false;
				clone.components.Add (copy);
			}
			foreach (var child in original.transform.children)
				Clone (child.gameObject, clone.transform);
			return clone;
		}
		/// <summary>
		/// A delay of zero removes the object at once, unlike Unity, which destroys it at the end
		/// of the current frame.
		/// </summary>
		public static void Destroy (GameObject obj, float t = 0) {
			if (t > 0)
				Host.Later (obj, t, () => Destroy (obj));
			else
				obj.Remove ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.Objects.Add (this);
		}
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only sets the flag, and no OnEnable or OnDisable is called, unlike Unity.
		/// </summary>
		public void SetActive (bool value) { active = value; }
		public T AddComponent<T> () where T : Component { return (T) AddComponent (typeof (T)); }
		public Component AddComponent (Type type) {
			var component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }
		public T GetComponentInParent<T> () where T : class {
			return GetComponent<T> () ?? transform.parent?.gameObject.GetComponentInParent<T> ();
		}
		public static GameObject FindGameObjectWithTag (string tag) {
			return Host.Objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}
		internal void Remove () {
			destroyed = true;
			components.ForEach (c => c.destroyed = true);
			Host.Objects.Remove (this);
			transform.children.ToList ().ForEach (c => c.gameObject.Remove ());
			transform.parent = null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T[] GetComponents<T> () { return gameObject.GetComponents<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void Invoke (string methodName, float time) {
			Host.Later (this, time, () => Host.Call (this, methodName));
		}
		/// <summary>
		/// Returns nothing, and a routine stops only when its script is destroyed, whereas Unity
		/// returns a Coroutine and also stops routines when the object is deactivated.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				Host.Later (this, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine (routine));
		}
		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}
		public Transform root { get { return parent == null ? this : parent.root; } }
		/// <summary>
		/// Matches only a direct child's name, unlike Unity, which also accepts paths with slashes.
		/// </summary>
		public Transform Find (string name) { return children.FirstOrDefault (c => c.gameObject.name == name); }
	}

	public class Collider : Component { }
	public class Animator : Behaviour { }
	public class AudioClip : Object { }
	public class Sprite : Object { }

	public class Camera : Behaviour {
		public int cullingMask = -1;
		/// <summary>
		/// With no active object tagged MainCamera this throws, unlike Unity, which gives null.
		/// </summary>
		public static Camera main { get { return GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> (); } }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool ignoreListenerVolume;
		float level = 1;
		string Label { get { return gameObject.name + (clip ? " " + clip.name : ""); } }
		public float volume {
			get { return level; }
			set { level = value; Debug.Log (Label + " volume " + value); }
		}
		public void PlayOneShot (AudioClip clip, float volumeScale = 1) {
			Debug.Log (Label + " plays " + clip.name + " at volume " + level * volumeScale);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static float Distance (Vector3 a, Vector3 b) {
			return (float) Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}
	}

	public struct Quaternion { }

	public struct LayerMask {
		public int value;
		public static implicit operator int (LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask (int value) { return new LayerMask { value = value }; }
	}

	public enum KeyCode { Escape, I }

	public static class Input {
		internal static readonly HashSet<string> down = new HashSet<string> ();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key.ToString ()); }
		/// <summary>
		/// Unknown names give false or zero here, unlike Unity, which throws for buttons and axes
		/// not set up in the Input Manager.
		/// </summary>
		public static bool GetButtonDown (string buttonName) { return down.Contains (buttonName); }
		public static float GetAxis (string axisName) {
			float value;
			axes.TryGetValue (axisName, out value);
			return value;
		}
	}

	public static class Time {
		public static float timeScale = 1, deltaTime, timeSinceLevelLoad;
	}

	/// <summary>
	/// Values live only in memory for the process, unlike Unity, which keeps them on disk between
	/// runs.
	/// </summary>
	public static class PlayerPrefs {
		public static readonly SortedDictionary<string, object> All = new SortedDictionary<string, object> ();
		public static int GetInt (string key, int defaultValue = 0) { return All.TryGetValue (key, out var v) ? (int) v : defaultValue; }
		public static float GetFloat (string key, float defaultValue = 0) { return All.TryGetValue (key, out var v) ? (float) v : defaultValue; }
		public static void SetInt (string key, int value) { All [key] = value; }
		public static void SetFloat (string key, float value) { All [key] = value; }
		public static void SetString (string key, string value) { All [key] = value; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Mathf {
		public static float Floor (float f) { return (float) Math.Floor (f); }
		public static int RoundToInt (float f) { return (int) Math.Round (f); }
	}

	public static class Application {
		public static int loadedLevel;
		public static AsyncOperation LoadLevelAsync (int index) {
			return Host.loading = new AsyncOperation { index = index, progress = 0.9f };
		}
		public static void Quit () { Debug.Log ("Application.Quit"); }
		public static void OpenURL (string url) { Debug.Log ("Application.OpenURL " + url); }
	}

	public class AsyncOperation {
		internal int index;
		public bool isDone;
		public float progress;
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	// The host's part: what Unity's player does around the scripts.
	public static class Host {
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action> ();
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		static readonly List<(float due, Object owner, Action run)> pending = new List<(float, Object, Action)> ();
		internal static AsyncOperation loading;

		internal static void Later (Object owner, float seconds, Action run) {
			pending.Add ((Time.timeSinceLevelLoad + seconds, owner, run));
		}
		public static void Press (string name) { Input.down.Add (name); }
		public static void Axis (string name, float value) { Input.axes [name] = value; }

		public static void LoadLevel (int index) {
			Objects.ToList ().ForEach (o => Object.Destroy (o));
			pending.Clear ();
			Time.timeSinceLevelLoad = 0;
			Application.loadedLevel = index;
			Scenes [index] ();
			Debug.Log ("Level " + index + " loaded");
		}
		public static void Frame () {
			Time.deltaTime = Time.timeScale / 30;
			Time.timeSinceLevelLoad += Time.deltaTime;
			var scripts = Objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).Where (Runs).ToList ();
			scripts.ForEach (Begin);
			scripts.Where (Runs).ToList ().ForEach (s => Call (s, "Update"));
			// FixedUpdate runs once per frame after Update, unlike Unity, which runs it before
			// Update, zero or more times per frame.
			if (Time.timeScale > 0)
				scripts.Where (Runs).ToList ().ForEach (s => Call (s, "FixedUpdate"));
			foreach (var p in pending.Where (p => p.due <= Time.timeSinceLevelLoad).ToList ()) {
				pending.Remove (p);
				if (p.owner)
					p.run ();
			}
			Input.down.Clear ();
			Input.axes.Clear ();
			if (loading != null) {
				var done = loading;
				loading = null;
				LoadLevel (done.index);
				done.isDone = true;
				done.progress = 1;
			}
		}
		public static void Touch (GameObject a, GameObject b) {
			Trigger (a, b);
			Trigger (b, a);
		}
		static void Trigger (GameObject self, GameObject other) {
			foreach (var script in self.GetComponents<MonoBehaviour> ().Where (Runs)) {
				Begin (script);
				Call (script, "OnTriggerEnter", other.GetComponent<Collider> ());
			}
		}
		static bool Runs (MonoBehaviour s) { return s && s.enabled && s.gameObject.activeInHierarchy; }
		static void Begin (MonoBehaviour s) {
			if (!s.started) {
				s.started = true;
				Call (s, "Start");
			}
		}
		internal static void Call (MonoBehaviour s, string method, params object[] args) {
			s.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				?.Invoke (s, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour { public string text; }
	public class Slider : Behaviour { public float value; }
	public class Image : Behaviour { public float fillAmount; }
	public class Button : Behaviour { }
}
