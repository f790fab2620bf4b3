// Stand-in for the AppLovin ad SDK, with no network: preloading and showing an interstitial send
// the SDK's events ("LOADEDINTER", then "DISPLAYEDINTER" and "HIDDENINTER") to the listener object.
using System.Collections.Generic;
using UnityEngine;

public class AppLovin
{
	static string listener;
	static readonly Queue<string> events = new Queue<string> ();
	public static int interstitialsShown;

	public static void SetUnityAdListener (string gameObjectName) { listener = gameObjectName; }
	public static void PreloadInterstitial () { Send ("LOADEDINTER"); }

	public static void ShowInterstitial ()
	{
		interstitialsShown++;
		Send ("DISPLAYEDINTER");
		Send ("HIDDENINTER");
	}

	// Events come in the order the SDK raised them: one raised by a listener waits its turn.
	static void Send (string ev)
	{
		events.Enqueue (ev);
		if (events.Count > 1)
			return;
		while (events.Count > 0)
		{
			GameObject target = listener == null ? null : GameObject.Find (listener);
			if (target != null)
				target.SendMessage ("onAppLovinEventReceived", events.Peek ());
			events.Dequeue ();
		}
	}

	internal static void Reset ()
	{
		listener = null;
		events.Clear ();
		interstitialsShown = 0;
	}
}
