// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform,
// Behaviour and MonoBehaviour. A transform's world position is its parent's world position plus
// its localPosition: the parent's rotation and scale are not applied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Gone (Object o) => o is null || o.destroyed;

		public static bool operator == (Object a, Object b) => Gone (a) || Gone (b) ? Gone (a) && Gone (b) : ReferenceEquals (a, b);
		public static bool operator != (Object a, Object b) => !(a == b);
		public static implicit operator bool (Object o) => !Gone (o);
		public override bool Equals (object o) => ReferenceEquals (this, o);
		public override int GetHashCode () => base.GetHashCode ();

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj)
		{
			if (!Gone (obj))
				Engine.destroys.Add (obj);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be passed here, and a component throws InvalidCastException.
			// Unity instead clones the component's whole object and returns the copied component.
			GameObject copy = ((GameObject)original).Clone (null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, kept;
		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
			AddComponent<Transform> ();
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) { active = value; }
		public bool CompareTag (string t) => tag == t;

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (r.type) == null)
					AddComponent (r.type);
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b && activeInHierarchy)
				Engine.Awake (b);
			return c;
		}

		public T GetComponent<T> () where T : Component => (T)GetComponent (typeof (T));
		Component GetComponent (Type type) => components.FirstOrDefault (c => type.IsInstanceOfType (c) && !c.destroyed);

		/// <summary>
		/// The name must match exactly; a path such as "parent/child", which Unity's Find follows
		/// through the hierarchy, is taken here as one whole name.
		/// </summary>
		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		/// <summary>
		/// A tag that no object has gives an empty array here, whereas Unity throws for a tag that
		/// is not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) => Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();

		public void SendMessage (string methodName, SendMessageOptions options) => SendMessage (methodName, null, options);

		// Calls the method on every MonoBehaviour here; one that returns IEnumerator is started as a
		// coroutine.
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!activeInHierarchy)
				return;
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
				received |= value == null ? Engine.Call (b, methodName) : Engine.Call (b, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		// A copy of this object, its components (field values copied) and its children.
		internal GameObject Clone (Transform parent)
		{
			GameObject copy = new GameObject (name + (parent == null ? "(Clone)" : "")) { tag = tag, active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components.Skip (1).Where (c => !c.destroyed))
				copy.components.Add (c.Copy (copy));
			if (copy.activeInHierarchy)
				foreach (MonoBehaviour b in copy.components.OfType<MonoBehaviour> ())
					Engine.Awake (b);
			foreach (Transform child in transform.children.ToList ())
				child.gameObject.Clone (copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();

		internal virtual Component Copy (GameObject owner)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			return c;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		/// <summary>
		/// This is the object's own rotation and is never combined with its parent's, unlike Unity,
		/// where rotation is the world rotation.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = p;
			}
		}

		public int childCount => children.Count;
		public Transform GetChild (int index) => children[index];
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value); }

		public void Rotate (Vector3 eulers) { rotation = rotation * Quaternion.Euler (eulers); }
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z)); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (this, routine);
		public void StopAllCoroutines () { Engine.StopCoroutines (this); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.invokes.Add (new Engine.Invoke (this, methodName, time, repeatRate)); }
		public static void print (object message) { Debug.Log (message); }

		internal override Component Copy (GameObject owner)
		{
			MonoBehaviour b = (MonoBehaviour)base.Copy (owner);
			b.awoken = b.started = false;
			return b;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeTime;
		internal int resumeFrame;
		internal bool stopped;
	}
}
