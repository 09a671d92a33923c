// Stand-in for the Unity engine's player loop, and the host's side of it (no Unity API): scenes are
// registered by index as builders, prefabs are objects kept out of the scene, frames of 0.02 s run
// Awake/OnEnable, Start, FixedUpdate, triggers, mouse messages, Update, Invoke, coroutines and OnGUI,
// then destroy and scene loads; the pointer is moved and pressed at world points.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator e;
			public string name;
			public double at;
			public int frame;
		}

		public const float dt = 0.02f;
		internal static double now;
		internal static int frame, pendingLoad = -1;
		internal static bool running, constructing;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Object> doomed = new List<Object> ();
		internal static List<Routine> invokes = new List<Routine> (), routines = new List<Routine> ();
		static Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();
		static GameObject pressed;

		/// <summary>Registers the builder of scene index; it makes the scene's objects.</summary>
		public static void Scene (int index, Action build) { scenes [index] = build; }

		/// <summary>Takes an object and its children out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab (GameObject g)
		{
			foreach (GameObject o in Tree (g)) objects.Remove (o);
			return g;
		}

		/// <summary>Drops every object but those kept by DontDestroyOnLoad and builds scene index.</summary>
		public static void Load (int index)
		{
			foreach (GameObject g in objects.Where (o => o.transform.parent == null && !o.kept).ToArray ())
				Remove (g);
			Application.level = index;
			bool was = running;
			running = false;
			if (scenes.ContainsKey (index)) scenes [index] ();
			running = true;
			RefreshAll ();
			running = was;
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / dt); i > 0; i--) Step ();
		}

		public static void Step ()
		{
			running = true;
			frame++;
			now += dt;
			Input.down = Input.held && !Input.wasHeld;
			Input.up = !Input.held && Input.wasHeld;
			Input.wasHeld = Input.held;
			RefreshAll ();
			foreach (MonoBehaviour b in Live ().Where (b => !b.started))
			{
				b.started = true;
				Call (b, "Start");
			}
			Each ("FixedUpdate");
			Triggers ();
			Mouse ();
			Each ("Update");
			foreach (Routine r in invokes.Where (r => r.at <= now + 1e-6).ToArray ())
			{
				invokes.Remove (r);
				if (!r.owner.destroyed) Call (r.owner, r.name);
			}
			foreach (Routine r in routines.ToArray ())
			{
				if (!routines.Contains (r)) continue;
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove (r);
				else if (frame >= r.frame && now + 1e-6 >= r.at) Advance (r);
			}
			GUI.labels.Clear ();
			Each ("OnGUI");
			foreach (Object o in doomed.ToArray ())
				if (o is GameObject g) Remove (g);
				else if (o is Component c && !c.destroyed)
				{
					c.destroyed = true;
					c.gameObject.components.Remove (c);
					if (c is MonoBehaviour b) Wake (b);
				}
			doomed.Clear ();
			if (pendingLoad >= 0)
			{
				int index = pendingLoad;
				pendingLoad = -1;
				Load (index);
			}
			running = false;
		}

		/// <summary>The components of type T on the scene's active objects.</summary>
		public static T[] All<T> () { return objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<T> ()).ToArray (); }

		/// <summary>Moves the pointer to a world point.</summary>
		public static void Move (Vector3 world) { Input.mousePosition = Camera.main.WorldToScreenPoint (world); }

		public static void Press (Vector3 world)
		{
			Move (world);
			Input.held = true;
		}

		public static void Release () { Input.held = false; }

		/// <summary>Presses at a world point for one frame and lets go the next.</summary>
		public static void Tap (Vector3 world)
		{
			Press (world);
			Step ();
			Release ();
			Step ();
		}

		/// <summary>Forgets every object, scene, pref and timer, for a new run.</summary>
		public static void Clear ()
		{
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear ();
			doomed.Clear ();
			invokes.Clear ();
			routines.Clear ();
			scenes.Clear ();
			touching.Clear ();
			PlayerPrefs.prefs.Clear ();
			GUI.labels.Clear ();
			pressed = null;
			Input.held = Input.wasHeld = false;
			Application.level = 0;
			pendingLoad = -1;
			now = 0;
			frame = 0;
		}

		static IEnumerable<GameObject> Tree (GameObject g)
		{
			return new [] { g }.Concat (g.transform.children.ToArray ().SelectMany (c => Tree (c.gameObject)));
		}

		static void Remove (GameObject g)
		{
			foreach (GameObject o in Tree (g).ToArray ())
			{
				o.destroyed = true;
				objects.Remove (o);
				foreach (Component c in o.components) c.destroyed = true;
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ()) Wake (b);
			}
			g.transform.parent?.children.Remove (g.transform);
		}

		static IEnumerable<MonoBehaviour> Live ()
		{
			return All<MonoBehaviour> ().Where (b => b.enabled).ToArray ();
		}

		static void Each (string message)
		{
			foreach (MonoBehaviour b in Live ())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call (b, message);
		}

		static void RefreshAll ()
		{
			foreach (GameObject g in objects.Where (o => o.transform.parent == null).ToArray ()) Refresh (g);
		}

		/// <summary>Sends Awake, OnEnable and OnDisable where an object's or a script's state has changed.</summary>
		internal static void Refresh (GameObject root)
		{
			if (!running) return;
			foreach (GameObject g in Tree (root).ToArray ())
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToArray ()) Wake (b);
		}

		static void Wake (MonoBehaviour b)
		{
			bool live = !b.destroyed && b.gameObject.activeInHierarchy;
			if (live && !b.awoken)
			{
				b.awoken = true;
				Call (b, "Awake");
			}
			if (live && b.enabled != b.onEnabled || !live && b.onEnabled)
			{
				b.onEnabled = !b.onEnabled;
				Call (b, b.onEnabled ? "OnEnable" : "OnDisable");
			}
			if (!live) routines.RemoveAll (r => r.owner == b);
		}

		/// <summary>Makes a component as the engine does: an error in its field initializers is logged and
		/// leaves the fields after it unset.</summary>
		internal static T Construct<T> () where T : Component
		{
			T c = (T)RuntimeHelpers.GetUninitializedObject (typeof (T));
			constructing = true;
			try { typeof (T).GetConstructor (Type.EmptyTypes).Invoke (c, null); }
			catch (TargetInvocationException e) { Debug.LogError (e.InnerException.Message); }
			finally { constructing = false; }
			return c;
		}

		internal static int Query (string name, int value)
		{
			if (constructing) throw new InvalidOperationException (name + " may not be asked while a script is made; ask in Awake or Start");
			return value;
		}

		/// <summary>Calls a script's method of that name, with the value or with none; an IEnumerator it returns runs as a coroutine.</summary>
		internal static void Call (MonoBehaviour b, string name, object value = null)
		{
			var key = (b.GetType (), name);
			if (!methods.TryGetValue (key, out MethodInfo m))
			{
				for (Type t = b.GetType (); m == null && t != typeof (MonoBehaviour); t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (x => x.Name == name);
				methods [key] = m;
			}
			if (m == null) return;
			object result;
			try
			{
				result = m.Invoke (b, m.GetParameters ().Length == 0 ? null : new [] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError (e.InnerException);
				return;
			}
			if (result is IEnumerator routine) b.StartCoroutine (routine);
		}

		/// <summary>Runs a coroutine to its next yield and notes when it resumes.</summary>
		internal static void Advance (Routine r)
		{
			routines.Remove (r);
			try
			{
				if (!r.e.MoveNext ()) return;
			}
			catch (Exception e)
			{
				Debug.LogError (e);
				return;
			}
			r.frame = frame + 1;
			r.at = r.e.Current is WaitForSeconds w ? now + w.seconds : 0;
			routines.Add (r);
		}

		internal static bool InBox (Transform t, Vector3 center, Vector3 size, Vector2 p, Vector2 margin)
		{
			Vector3 s = Vector3.Scale (size, t.lossyScale);
			Vector3 c = t.position + center;
			return Math.Abs (p.x - c.x) <= (Math.Abs (s.x) + margin.x) / 2 && Math.Abs (p.y - c.y) <= (Math.Abs (s.y) + margin.y) / 2;
		}

		/// <summary>OnTriggerEnter to both objects when two enabled boxes, one a trigger, start to overlap.</summary>
		static void Triggers ()
		{
			BoxCollider[] boxes = All<BoxCollider> ().Where (c => c.enabled).ToArray ();
			var overlapping = new HashSet<(BoxCollider, BoxCollider)> ();
			foreach (BoxCollider a in boxes)
				foreach (BoxCollider b in boxes)
					if (a != b && a.isTrigger && a.Overlaps (b)) overlapping.Add ((a, b));
			foreach (var (a, b) in overlapping.Where (p => !touching.Contains (p)).ToArray ())
			{
				a.SendMessage ("OnTriggerEnter", b);
				if (!b.isTrigger) b.SendMessage ("OnTriggerEnter", a);
			}
			touching = overlapping;
		}

		/// <summary>OnMouseDown to the nearest enabled box under the pointer, OnMouseDrag while held, OnMouseUp on release.</summary>
		static void Mouse ()
		{
			if (Input.down)
			{
				Vector3 p = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				pressed = All<BoxCollider> ().Where (c => c.enabled && c.Contains (p)).OrderBy (c => c.transform.position.z).FirstOrDefault ()?.gameObject;
				pressed?.SendMessage ("OnMouseDown");
			}
			else if (Input.held && pressed) pressed.SendMessage ("OnMouseDrag");
			if (Input.up && pressed)
			{
				pressed.SendMessage ("OnMouseUp");
				pressed = null;
			}
		}
	}
}
