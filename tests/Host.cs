using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Does the host's part for a test: a reset engine, fresh folders, a main camera, the scene's
// objects; at the end it asserts that no error was logged.
public abstract class Host : IDisposable
{
	protected readonly GameObject game;

	protected Host ()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;
		Restart ();
		GameObject cam = new GameObject ("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera> ();
		cam.transform.position = new Vector3 (0, 0, -10);
		game = new GameObject ("Game");
	}

	public void Dispose () { Assert.Empty (Engine.errors); }

	// A new start of the program: an empty scene, and the game's singletons made anew.
	protected static void Restart ()
	{
		Engine.Reset ();
		foreach (FieldInfo f in typeof (GameManager).Assembly.GetTypes ().SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.NonPublic))
			.Where (f => f.FieldType == f.DeclaringType))
			f.SetValue (null, null);
	}

	// Objects with the plain parts a scene object may carry: renderers, sound, particles, tk2d.
	protected static GameObject Prop (string name, float x = 0, float y = 0, Transform parent = null)
	{
		GameObject o = new GameObject (name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3 (x, y, 0);
		foreach (Type t in new[] { typeof (tk2dSprite), typeof (SpriteRenderer), typeof (AudioSource), typeof (ParticleSystem),
			typeof (ParticleSystemRenderer), typeof (tk2dButton), typeof (EllipsoidParticleEmitter), typeof (ParticleRenderer), typeof (tk2dSpriteAnimator) })
			o.AddComponent (t);
		return o;
	}

	protected static void Props (params string[] names)
	{
		foreach (string name in names)
			Prop (name);
	}

	// A prop with a box collider, for what is dragged or dropped on.
	protected static GameObject Box (string name, float x = 0, float y = 0, Transform parent = null)
	{
		GameObject o = Prop (name, x, y, parent);
		o.AddComponent<BoxCollider> ();
		return o;
	}

	protected static T Get<T> (string name) where T : Component => GameObject.Find (name).GetComponent<T> ();
	protected static Vector3 At (string name) => GameObject.Find (name).transform.position;
	protected static Vector3 V (float x, float y) => new Vector3 (x, y, 0);
}
