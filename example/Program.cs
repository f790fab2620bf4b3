// Does the host's part for the lemon-picking scene (scene1): builds the objects the scene looks
// up, puts scene1 on "Game", drags each lemon onto the basket with the mouse and reports.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Sets the parent before localPosition, so x and y are relative to the parent, and adds each
	/// listed component type in order after the Transform that the GameObject constructor adds.
	/// </summary>
	static GameObject Make (string name, float x = 0, float y = 0, Transform parent = null, params Type[] parts)
	{
		GameObject o = new GameObject (name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3 (x, y, 0);
		foreach (Type t in parts)
			o.AddComponent (t);
		return o;
	}

	static void Main ()
	{
		// A new temporary folder for PlayerPrefs and screenshots, so files from earlier runs are
		// not picked up.
		Application.persistentDataPath = System.IO.Directory.CreateTempSubdirectory ().FullName;
		// Tagged MainCamera so that Camera.main finds it. At the origin, with size 5 on an 800x600
		// screen, 60 pixels make one world unit.
		Make ("Main Camera", 0, 0, null, typeof (Camera)).tag = "MainCamera";
		GameObject.Find ("Main Camera").transform.position = new Vector3 (0, 0, -10);
		Transform lemons = Make ("Lemons").transform;
		for (int i = 0; i < 3; i++)
			Make ("lemon" + i, -4, 2 - 2 * i, lemons, typeof (MeshRenderer), typeof (Drag));
		Transform basket = Make ("basket", 3, 0, null, typeof (BoxCollider)).transform;
		for (int i = 0; i < 3; i++)
			Make ("basket" + i, 0, 0, basket, typeof (MeshRenderer)).GetComponent<MeshRenderer> ().enabled = false;
		Make ("Pointer", 0, 0, null, typeof (MeshRenderer));
		Make ("Positiveplus", 0, 0, null, typeof (AudioSource));
		Make ("Completion Sound", 0, 0, null, typeof (AudioSource));
		Make ("text", 0, 0, null, typeof (tk2dSprite));
		Make ("next", -8, -3);
		Make ("Character");
		GameObject option = Make ("option1");
		option.SetActive (false);
		scene1 scene = Make ("Game").AddComponent<scene1> ();
		scene.option = new[] { option };
		Engine.Frame ();

		for (int i = 0; i < 3; i++)
		{
			// Presses on the lemon, moves to the basket over ten frames and lets go. For example,
			// lemon 0 starts at world (-4, 2), which is screen (160, 420).
			Engine.Drag (lemons.GetChild (i).position, basket.position);
			Console.WriteLine ("lemon " + (i + 1) + " counted: basket child " + i + " shown = " + basket.GetChild (i).GetComponent<MeshRenderer> ().enabled);
			Engine.Seconds (1);
		}
		Console.WriteLine ("completion sound playing = " + GameObject.Find ("Completion Sound").GetComponent<AudioSource> ().isPlaying);
		Engine.Seconds (2);
		Console.WriteLine ("next slid in to x = " + GameObject.Find ("next").transform.localPosition.x);
		scene.nextBtn ();
		// A requested level load is carried out only at the end of a frame, so this Frame runs
		// before loadedLevel is read.
		Engine.Frame ();
		Console.WriteLine ("next pressed: level " + Application.loadedLevel + " loaded");
	}
}
