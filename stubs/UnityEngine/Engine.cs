// Stand-in for the Unity player: the host (the example, the tests) builds the scene's objects,
// then drives frames and the mouse through this class and reads what was logged and opened.
// Each frame: Start for new behaviours, physics, mouse events, Update, due coroutines and invokes,
// then the end of the frame: destroys, screenshots (each at persistentDataPath + its name, as on a
// phone), level load. An exception thrown by a script is logged as an error and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float deltaTime = 0.02f;
		public static int frame;
		public static double time;
		public static readonly List<string> errors = new List<string> ();
		public static readonly List<string> openedUrls = new List<string> ();
		public static Vector3 mousePosition;
		public static bool mouseButton;
		internal static Vector3 mouseDelta;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroys = new List<Object> ();
		internal static readonly List<Invoke> invokes = new List<Invoke> ();
		internal static readonly List<string> screenshots = new List<string> ();
		internal static int levelToLoad = -1;
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static bool wasPressed;
		static Vector3 lastMousePosition;
		static GameObject mouseTarget;

		internal class Invoke
		{
			internal readonly MonoBehaviour owner;
			internal readonly string method;
			internal readonly float rate;
			internal double due;

			internal Invoke (MonoBehaviour owner, string method, float delay, float rate)
			{
				this.owner = owner;
				this.method = method;
				this.rate = rate;
				due = time + delay;
			}
		}

		// An empty scene at time 0; PlayerPrefs are read again from their file on first use.
		public static void Reset ()
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear ();
			destroys.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
			touching.Clear ();
			screenshots.Clear ();
			errors.Clear ();
			openedUrls.Clear ();
			frame = 0;
			time = 0;
			levelToLoad = -1;
			mouseButton = wasPressed = false;
			mouseTarget = null;
			mousePosition = mouseDelta = lastMousePosition = Vector3.zero;
			Application.loadedLevel = 0;
			PlayerPrefs.values = null;
			Handheld.activityIndicatorShown = false;
			AppLovin.Reset ();
			GoogleMobileAds.Api.InterstitialAd.shown = 0;
		}

		public static void Frames (int count)
		{
			for (int i = 0; i < count; i++)
				Frame ();
		}

		public static void Seconds (float seconds) { Frames ((int)Math.Ceiling (seconds / deltaTime - 1e-4)); }

		public static void Frame ()
		{
			frame++;
			time += deltaTime;
			mouseDelta = mousePosition - lastMousePosition;
			lastMousePosition = mousePosition;
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.started && b.enabled)
				{
					Awake (b);
					b.started = true;
					Call (b, "Start");
				}
			Physics ();
			Mouse ();
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
					Call (b, "Update");
			foreach (Coroutine c in coroutines.ToList ())
				if (!c.stopped && frame >= c.resumeFrame && time >= c.resumeTime - 1e-6)
					Step (c);
			coroutines.RemoveAll (c => c.stopped);
			foreach (Invoke i in invokes.ToList ())
				if (i.owner.destroyed)
					invokes.Remove (i);
				else if (time >= i.due - 1e-6 && i.owner.gameObject.activeInHierarchy)
				{
					i.due += i.rate;
					Call (i.owner, i.method);
				}
			EndOfFrame ();
		}

		// The mouse goes to the screen point of a world position.
		public static void MoveMouse (Vector3 world) { mousePosition = Camera.main.WorldToScreenPoint (world); }

		// Presses over from, moves to to over the given frames, holds it there, and lets go.
		public static void Drag (Vector3 from, Vector3 to, int frames = 10, int hold = 0)
		{
			MoveMouse (from);
			mouseButton = true;
			Frame ();
			for (int i = 1; i <= frames; i++)
			{
				MoveMouse (Vector3.Lerp (from, to, (float)i / frames));
				Frame ();
			}
			Frames (hold);
			mouseButton = false;
			Frame ();
		}

		static List<MonoBehaviour> Behaviours () => Active<MonoBehaviour> ();

		// The components of a type on the objects active in the hierarchy, in the order they came.
		static List<T> Active<T> () => objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToList ();

		static IEnumerable<Collider> EnabledColliders () => Active<Collider> ().Where (c => c.enabled && !c.destroyed);

		internal static void Awake (MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call (b, "Awake");
			}
		}

		// Calls a script's method by name, whatever its access; false when it has none.
		internal static bool Call (MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = null;
			for (Type t = b.GetType (); m == null && t != null; t = t.BaseType)
				m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where (x => x.Name == name && x.GetParameters ().Length <= args.Length)
					.OrderByDescending (x => x.GetParameters ().Length).FirstOrDefault ();
			if (m == null)
				return false;
			try
			{
				object result = m.Invoke (b, m.GetParameters ().Length == 0 ? null : args);
				if (result is IEnumerator routine)
					StartCoroutine (b, routine);
			}
			catch (Exception e)
			{
				Debug.LogError (e is TargetInvocationException t ? t.InnerException : e);
			}
			return true;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (c);
			Step (c);
			return c;
		}

		internal static void StopCoroutines (MonoBehaviour owner)
		{
			foreach (Coroutine c in coroutines.Where (c => c.owner == owner))
				c.stopped = true;
		}

		// Runs a coroutine to its next yield; it ends with its object's deactivation or destruction.
		static void Step (Coroutine c)
		{
			if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
			{
				c.stopped = true;
				return;
			}
			try
			{
				if (!c.routine.MoveNext ())
					c.stopped = true;
				c.resumeFrame = frame + 1;
				c.resumeTime = time + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
			}
			catch (Exception e)
			{
				c.stopped = true;
				Debug.LogError (e);
			}
		}

		static void Physics ()
		{
			List<Collider> colliders = EnabledColliders ().ToList ();
			foreach (Rigidbody r in Active<Rigidbody> ())
				r.Integrate (deltaTime);
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !(a.GetComponent<Rigidbody> () || b.GetComponent<Rigidbody> ())
						|| !a.bounds.Intersects (b.bounds))
						continue;
					now.Add ((a, b));
					if (!touching.Contains ((a, b)))
					{
						a.gameObject.SendMessage ("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
						b.gameObject.SendMessage ("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
					}
				}
			touching.Clear ();
			touching.UnionWith (now);
		}

		// The button going down over a collider (the nearest to the camera) sends OnMouseDown to its
		// object, holding it OnMouseDrag every frame, letting go OnMouseUp.
		static void Mouse ()
		{
			if (mouseButton && !wasPressed)
			{
				Camera cam = Camera.main;
				Vector3 p = cam == null ? Vector3.zero : cam.ScreenToWorldPoint (mousePosition);
				mouseTarget = cam == null ? null : EnabledColliders ()
					.Where (c => c.bounds.min.x <= p.x && p.x <= c.bounds.max.x && c.bounds.min.y <= p.y && p.y <= c.bounds.max.y)
					.OrderBy (c => c.bounds.center.z).Select (c => c.gameObject).FirstOrDefault ();
				mouseTarget?.SendMessage ("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			}
			else if (mouseButton && mouseTarget != null)
				mouseTarget.SendMessage ("OnMouseDrag", SendMessageOptions.DontRequireReceiver);
			else if (!mouseButton && wasPressed && mouseTarget != null)
			{
				mouseTarget.SendMessage ("OnMouseUp", SendMessageOptions.DontRequireReceiver);
				mouseTarget = null;
			}
			wasPressed = mouseButton;
		}

		static void EndOfFrame ()
		{
			foreach (Object o in destroys.ToList ())
				DestroyNow (o);
			destroys.Clear ();
			foreach (string path in screenshots)
			{
				string full = Path.GetFullPath (Path.Join (Application.persistentDataPath, path));
				Directory.CreateDirectory (Path.GetDirectoryName (full));
				File.WriteAllBytes (full, new Texture2D (Screen.width, Screen.height).EncodeToPNG ());
			}
			screenshots.Clear ();
			if (levelToLoad >= 0)
			{
				foreach (GameObject o in objects.Where (o => o.transform.parent == null && !o.kept).ToList ())
					DestroyNow (o);
				Application.loadedLevel = levelToLoad;
				levelToLoad = -1;
			}
		}

		static void DestroyNow (Object o)
		{
			if (o.destroyed)
				return;
			o.destroyed = true;
			if (o is GameObject g)
			{
				foreach (Transform child in g.transform.children.ToList ())
					DestroyNow (child.gameObject);
				g.transform.parent = null;
				objects.Remove (g);
				foreach (Component c in g.components)
					c.destroyed = true;
			}
			else if (o is Component c)
				c.gameObject.components.Remove (c);
		}
	}
}
