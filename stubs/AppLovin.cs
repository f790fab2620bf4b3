// Stand-in for the AppLovin ad SDK, with no network: preloading and showing an interstitial send
// the SDK's events ("LOADEDINTER", then "DISPLAYEDINTER" and "HIDDENINTER") to the listener object.
using UnityEngine;

public class AppLovin
{
	static string listener;
	public static int interstitialsShown;

	public static void SetUnityAdListener (string gameObjectName) { listener = gameObjectName; }
	public static void PreloadInterstitial () { Send ("LOADEDINTER"); }

	public static void ShowInterstitial ()
	{
		interstitialsShown++;
		Send ("DISPLAYEDINTER");
		Send ("HIDDENINTER");
	}

	static void Send (string ev)
	{
		GameObject target = listener == null ? null : GameObject.Find (listener);
		if (target != null)
			target.SendMessage ("onAppLovinEventReceived", ev);
	}

	internal static void Reset ()
	{
		listener = null;
		interstitialsShown = 0;
	}
}
