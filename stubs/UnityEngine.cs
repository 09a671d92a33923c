// Stand-in for the Unity engine (namespace UnityEngine): objects, components and the lifecycle,
// done in memory so that the game's scripts run as the engine would run them. Only the members
// the scripts call are here. Positions add up through parents; scale and rotation do not carry
// over to children. Engine.cs holds the host's side (frames, scenes, pointer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return (!a || !b) ? (!a && !b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static void Destroy (Object o) { if (o) Engine.doomed.Add (o); }

		public static void DontDestroyOnLoad (Object o) { ((o as Component)?.gameObject ?? (GameObject)o).kept = true; }

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be copied here. Unity also accepts a component, copying its
			// whole object and returning the matching component.
			GameObject copy = (original as GameObject).Copy (null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Refresh (copy);
			return copy as T;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool active = true, kept;
		public Transform transform;
		public string tag = "Untagged";
		public int layer;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			if (active == value) return;
			active = value;
			Engine.Refresh (this);
		}

		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy); }

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T GetComponentInParent<T> ()
		{
			T found = default (T);
			for (Transform t = transform; t != null && found == null; t = t.parent)
				found = t.gameObject.GetComponent<T> ();
			return found;
		}

		/// <summary>
		/// While the engine is not running, as during a scene build, Awake and OnEnable wait for
		/// the next refresh. Unity calls them inside AddComponent on an active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T c = Engine.Construct<T> ();
			Attach (c);
			Engine.Refresh (this);
			return c;
		}

		/// <summary>Calls the named method on each script of this object, when the object is active.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			// A method name that no script has is silently ignored. Unity's SendMessage logs an
			// error when no receiver is found.
			if (!activeInHierarchy) return;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToArray ())
				Engine.Call (b, methodName, value);
		}

		public void SendMessageUpwards (string methodName, object value = null)
		{
			for (Transform t = transform; t != null; t = t.parent)
				t.gameObject.SendMessage (methodName, value);
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
		}

		internal GameObject Copy (Transform parent)
		{
			GameObject g = new GameObject (name) { tag = tag, layer = layer, active = active };
			g.transform.parent = parent;
			g.transform.localPosition = transform.localPosition;
			g.transform.localScale = transform.localScale;
			g.transform.eulerAngles = transform.eulerAngles;
			foreach (Component c in components.Where (c => !(c is Transform)))
				g.Attach (c.Clone ());
			foreach (Transform child in transform.children)
				child.gameObject.Copy (g.transform);
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public void SendMessage (string methodName, object value = null) { gameObject.SendMessage (methodName, value); }

		/// <summary>
		/// This is a shallow copy, so fields still point at the original's objects and arrays.
		/// Unity points references inside the copied hierarchy at the copies.
		/// </summary>
		internal virtual Component Clone () { return (Component)MemberwiseClone (); }
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = world;
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation { get { return new Quaternion { eulerAngles = eulerAngles }; } set { eulerAngles = value.eulerAngles; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }

		internal Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale (parent.lossyScale, localScale); } }
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled { get { return on; } set { if (on == value) return; on = value; Engine.Refresh (gameObject); } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, onEnabled, started;

		public void StartCoroutine (IEnumerator routine) { Engine.Advance (new Engine.Routine { owner = this, e = routine }); }

		public void StartCoroutine (string methodName) { Engine.Call (this, methodName); }

		public void Invoke (string methodName, float time) { Engine.invokes.Add (new Engine.Routine { owner = this, name = methodName, at = Engine.now + time }); }

		internal override Component Clone ()
		{
			MonoBehaviour b = (MonoBehaviour)base.Clone ();
			b.awoken = b.onEnabled = b.started = false;
			return b;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	/// <summary>A box centred on the object, size scaled by the object's scale.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);

		internal bool Contains (Vector2 p) { return Engine.InBox (transform, center, size, p, Vector2.zero); }
		internal bool Overlaps (BoxCollider o)
		{
			Vector3 s = Vector3.Scale (o.size, o.transform.lossyScale);
			return Engine.InBox (transform, center, size, o.transform.position + o.center, new Vector2 (Math.Abs (s.x), Math.Abs (s.y)));
		}
	}

	public class Collider2D : Component
	{
		public bool enabled = true;
		public Vector2 offset;
		public Vector2 size = new Vector2 (1, 1);

		public bool OverlapPoint (Vector2 point) { return enabled && gameObject.activeInHierarchy && Engine.InBox (transform, offset, size, point, Vector2.zero); }
	}

	public class BoxCollider2D : Collider2D { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		/// <summary>
		/// No sound is made, and isPlaying stays true until Stop. In Unity, isPlaying goes false
		/// when the clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	/// <summary>
	/// A state is a list of (time, function) events; the entry state (the first one given) plays when
	/// the object is enabled, a trigger plays the state of that name. Events are sent upwards from
	/// this object.
	/// </summary>
	public class Animator : MonoBehaviour
	{
		Dictionary<string, (float time, string function)[]> states = new Dictionary<string, (float, string)[]> ();
		string entry, playing;
		float clock;

		/// <summary>
		/// AddState exists only in this stub; Unity's Animator takes its states from a controller
		/// asset.
		/// </summary>
		public void AddState (string state, params (float time, string function)[] events)
		{
			states [state] = events;
			entry = entry ?? state;
		}

		/// <summary>
		/// This jumps straight to the named state, and an unknown name is ignored. Unity sets a
		/// trigger parameter that the controller's transitions act on.
		/// </summary>
		public void SetTrigger (string state) { if (states.ContainsKey (state)) { playing = state; clock = 0; } }

		void OnEnable () { playing = entry; clock = 0; }

		void Update ()
		{
			if (playing == null) return;
			string state = playing;
			float from = clock;
			clock += Time.deltaTime;
			foreach (var e in states [state])
				if (from <= e.time && e.time < clock && playing == state && gameObject.activeInHierarchy)
					gameObject.SendMessageUpwards (e.function);
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		float? fixedAspect;
		public float aspect { get { return fixedAspect ?? (float)Screen.width / Screen.height; } set { fixedAspect = value; } }

		/// <summary>The camera tagged MainCamera, made at (0, 0, -10) when the scene has none.</summary>
		public static Camera main
		{
			get
			{
				GameObject g = Engine.objects.FirstOrDefault (o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera> () != null);
				if (g != null) return g.GetComponent<Camera> ();
				// Unity returns null here instead of making a camera.
				g = new GameObject ("Main Camera") { tag = "MainCamera" };
				g.transform.position = new Vector3 (0, 0, -10);
				return g.AddComponent<Camera> ();
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			float h = 2 * orthographicSize;
			return new Vector3 (c.x + (p.x / Screen.width - 0.5f) * h * aspect, c.y + (p.y / Screen.height - 0.5f) * h, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			float h = 2 * orthographicSize;
			return new Vector3 (((p.x - c.x) / (h * aspect) + 0.5f) * Screen.width, ((p.y - c.y) / h + 0.5f) * Screen.height, p.z - c.z);
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		/// <summary>
		/// The rect and pivot are ignored, unlike in Unity.
		/// </summary>
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture }; }
	}

	public class Texture2D : Object
	{
		public int width, height;
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	/// <summary>
	/// Load never returns null, even for a path with no asset. Unity returns null in that case.
	/// </summary>
	public static class Resources
	{
		/// <summary>A blank asset named after the path.</summary>
		public static T Load<T> (string path) where T : Object, new() { return new T { name = path }; }
	}

	/// <summary>Reads a file: or http: address when made; a yield on it resumes the next frame.</summary>
	public class WWW
	{
		byte[] bytes;
		public string error;

		public WWW (string url)
		{
			// The read happens at once and blocks, whereas Unity's WWW downloads in the
			// background.
			try
			{
				bytes = url.StartsWith ("http") ? new System.Net.Http.HttpClient ().GetByteArrayAsync (url).Result : File.ReadAllBytes (new Uri (url).LocalPath);
			}
			catch (Exception e) { Debug.Log ("WWW " + url + ": " + (error = e.Message)); }
		}

		/// <summary>Takes the width and height from a PNG's header.</summary>
		public void LoadImageIntoTexture (Texture2D texture)
		{
			if (bytes == null || bytes.Length < 24 || bytes [1] != 'P' || bytes [2] != 'N' || bytes [3] != 'G') return;
			texture.width = bytes [16] << 24 | bytes [17] << 16 | bytes [18] << 8 | bytes [19];
			texture.height = bytes [20] << 24 | bytes [21] << 16 | bytes [22] << 8 | bytes [23];
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	public class GUIStyle
	{
		public int fontSize;
	}

	public static class GUI
	{
		/// <summary>What the last frame drew, for the host to read.</summary>
		public static List<string> labels = new List<string> ();
		/// <summary>
		/// Nothing is drawn, and the position and style are ignored.
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style) { labels.Add (text); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.Error.WriteLine (message); }
		public static void LogError (object message) { Console.Error.WriteLine (message); }
	}

	/// <summary>As in the engine, the size may not be asked while a script is being made.</summary>
	public static class Screen
	{
		static int w = 720, h = 1280;
		public static int width { get { return Engine.Query ("Screen.width", w); } set { w = value; } }
		public static int height { get { return Engine.Query ("Screen.height", h); } set { h = value; } }
	}

	public static class Time
	{
		/// <summary>
		/// This is always 0.02; Unity's value is the real length of each frame.
		/// </summary>
		public static float deltaTime { get { return Engine.dt; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool held, wasHeld, down, up;
		/// <summary>
		/// The button argument is ignored, so every button reports the one pointer's press.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return down; }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		public static bool HasKey (string key) { return prefs.ContainsKey (key); }
		public static int GetInt (string key) { return prefs.TryGetValue (key, out object v) && v is int i ? i : 0; }
		public static string GetString (string key) { return prefs.TryGetValue (key, out object v) && v is string s ? s : ""; }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		/// <summary>
		/// Prefs live only in memory; Unity's Save writes them to disk.
		/// </summary>
		public static void Save () { }
	}

	public static class Application
	{
		internal static int level;
		public static int loadedLevel { get { return level; } }
		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel (int index) { Engine.pendingLoad = index; }
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		public static void InitState (int seed) { random = new System.Random (seed); }
		public static int Range (int min, int max) { return max <= min ? min : random.Next (min, max); }
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite overrideSprite;
		public int fillOrigin;
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01 (value); } }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex) { Application.LoadLevel (sceneBuildIndex); }
	}
}
