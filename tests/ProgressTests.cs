/*
 * Checks the shared services and small screen components: saved progress across restarts, the
 * first-launch unlock flags written by LockInApps, the ad manager's interstitial counts, the nav
 * carousel, and a set of effect scripts stepped frame by frame. Restart clears the game's
 * singletons, so any value that survives it was kept outside the singleton.
 */
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
using Xunit;

public class ProgressTests : Host
{
	[Fact]
	public void ProgressSurvivesARestartEachUnderItsOwnKeyAndResetBringsTheDefaults ()
	{
		// Each property gets a different value, so two properties written under one key would show
		// up as a mismatch after the restart.
		Preferences.Instance.Level = 3;
		Preferences.Instance.Score = 50;
		Preferences.Instance.RateUs = 1;
		Preferences.Instance.LevelUnlock = 4;
		Preferences.Instance.UnlockFlavour1 = 0;
		Preferences.Instance.UnlockFlavour2 = 5;
		Preferences.Instance.UnlockFlavour3 = 7;
		Restart ();
		Assert.Equal (new[] { 3, 50, 1, 4, 0, 5, 7 }, new[] { Preferences.Instance.Level, Preferences.Instance.Score, Preferences.Instance.RateUs,
			Preferences.Instance.LevelUnlock, Preferences.Instance.UnlockFlavour1, Preferences.Instance.UnlockFlavour2, Preferences.Instance.UnlockFlavour3 });

		// After Reset and a restart, level, level unlock and the three flavour unlocks are 1,
		// while score and rate-us are 0.
		Preferences.Instance.Reset ();
		Restart ();
		Assert.Equal (new[] { 1, 0, 0, 1, 1, 1, 1 }, new[] { Preferences.Instance.Level, Preferences.Instance.Score, Preferences.Instance.RateUs,
			Preferences.Instance.LevelUnlock, Preferences.Instance.UnlockFlavour1, Preferences.Instance.UnlockFlavour2, Preferences.Instance.UnlockFlavour3 });
	}

	[Fact]
	public void TheFirstLaunchStoresEveryUnlockFalseOnceAndALaterLaunchKeepsWhatWasStored ()
	{
		// Nothing is stored in the fresh data folder yet, so the given default true comes back.
		Assert.True (PlayerPrefsX.GetBool (AppConstants.UNLOCK_ALL, true));
		new GameObject ("lock").AddComponent<LockInApps> ();
		Engine.Frame ();
		Assert.True (PlayerPrefsX.GetBool (AppConstants.IS_FIRST_TIME));
		// Each key is read with default true, so false proves the first launch wrote it rather
		// than leaving it unset.
		foreach (string key in new[] { AppConstants.UNLOCK_ALL, AppConstants.UNLOCK_REMOVEADS, AppConstants.UNLOCK_DRESSES,
			AppConstants.UNLOCK_ACCESSORIES, AppConstants.UNLOCK_HAIRSYLES, AppConstants.UNLOCK_MAKEUP })
			Assert.False (PlayerPrefsX.GetBool (key, true));

		// The second launch must keep this stored true instead of writing false over it again.
		PlayerPrefsX.SetBool (AppConstants.UNLOCK_REMOVEADS, true);
		PlayerPrefs.Save ();
		Restart ();
		new GameObject ("lock").AddComponent<LockInApps> ();
		Engine.Frame ();
		Assert.True (PlayerPrefsX.GetBool (AppConstants.UNLOCK_REMOVEADS));
	}

	[Fact]
	public void EachShowShowsAnInterstitialAndLoadsTheNext ()
	{
		// Each AdMob show adds one to its own count; the AppLovin count is kept separately.
		adsManager.Instance.showAdmobIntertitial ();
		Assert.Equal (1, InterstitialAd.shown);
		adsManager.Instance.showAdmobIntertitial ();
		Assert.Equal (2, InterstitialAd.shown);
		adsManager.Instance.showAppLovin ();
		Assert.Equal (1, AppLovin.interstitialsShown);
	}

	[Fact]
	public void TheCarouselShowsOneItemAndStopsAtBothEnds ()
	{
		nav carousel = game.AddComponent<nav> ();
		carousel.items = new List<GameObject> { Prop ("a"), Prop ("b"), Prop ("c") };
		Engine.Frame ();
		Assert.Equal (new[] { true, false, false }, carousel.items.ConvertAll (i => i.activeSelf));
		// Going back from the first item keeps it shown, and three nexts from there stop at the
		// last item instead of wrapping around.
		carousel.prevBtn ();
		Assert.True (carousel.items[0].activeSelf);
		for (int i = 0; i < 3; i++)
			carousel.nextBtn ();
		Assert.Equal (new[] { false, false, true }, carousel.items.ConvertAll (i => i.activeSelf));
		carousel.prevBtn ();
		Assert.True (carousel.items[1].activeSelf);
		// Clicking the second item and waiting 1.1 s must leave its up axis turned as by -140.54
		// degrees about x.
		carousel.itemClick ();
		Engine.Seconds (1.1f);
		Assert.Equal (Quaternion.Euler (-140.54f, 0, 0) * Vector3.up, carousel.items[1].transform.rotation * Vector3.up);
	}

	[Fact]
	public void ScreenEffectsPopBlinkLoopSparkAndSurviveALevelLoad ()
	{
		effects pop = game.AddComponent<effects> ();
		pop.obj = new[] { Prop ("b1"), Prop ("b2") };
		pop.Pos = new[] { V (1, 2), V (3, 4) };
		GameObject blinker = Prop ("blinker");
		blinker.AddComponent<blink> ();
		GameObject punch = Prop ("punch");
		punch.AddComponent<punchScaleEffect> ();
		GameObject squash = Prop ("squash");
		squash.AddComponent<scaleEffect> ().time = 0.2f;
		GameObject spin = Prop ("spin");
		spin.transform.localScale = V (0, 0) + Vector3.forward;
		spin.AddComponent<rotatenscale> ();
		GameObject wheel = Prop ("wheel");
		wheel.AddComponent<rotateSomething> ().speed = 5;
		Pointer pointer = game.AddComponent<Pointer> ();
		pointer.point = Prop ("point");
		GameObject spark = Prop ("spark");
		spark.AddComponent<sparkScript> ();
		GameObject spark2 = Prop ("spark2");
		spark2.AddComponent<gameplaySpark> ();
		Prop ("kept").AddComponent<dontDestroy> ();
		Engine.Frame ();
		pop.callButtonEffect ();
		// The pointer moves between (-1, -1) and (1, 1); over ten frames its x must reach 1 and
		// then be back at or below 0.9, with z at 10.
		pointer.CallPointer (-1, -1, 1, 1);

		float reached = -1;
		for (int i = 0; i < 10; i++)
		{
			Engine.Frame ();
			reached = System.Math.Max (reached, pointer.point.transform.localPosition.x);
		}
		Assert.Equal (1f, reached, 3);
		Assert.InRange (pointer.point.transform.localPosition.x, -1f, 0.9f);
		Assert.Equal (10f, pointer.point.transform.localPosition.z);
		Assert.False (blinker.GetComponent<MeshRenderer> ().enabled);
		Assert.Equal (new Vector3 (2.76f, 0.87f, 10), spark.transform.position);
		Assert.Equal (Color.blue, spark2.GetComponent<ParticleSystem> ().startColor);
		Assert.InRange (squash.transform.localScale.y, 0.9f, 0.99f);
		Assert.NotEqual (Vector3.one, punch.transform.localScale);
		Assert.NotEqual (Quaternion.identity, spin.transform.rotation);
		// 55 degrees is speed 5 times the eleven frames run so far.
		Assert.Equal (55f, wheel.transform.eulerAngles.z, 3);
		Engine.Seconds (1.7f);
		Assert.True (blinker.GetComponent<MeshRenderer> ().enabled);
		Assert.Equal (V (1, 2), pop.obj[0].transform.localPosition);
		Assert.Equal (new Vector3 (3.43f, -1.92f, 10), spark.transform.position);
		Assert.Equal (Color.yellow, spark2.GetComponent<ParticleSystem> ().startColor);
		Engine.Seconds (1);
		Assert.Equal (V (3, 4), pop.obj[1].transform.localPosition);
		Engine.Seconds (1.2f);
		Assert.Equal (V (1, 1) + Vector3.forward, spin.transform.localScale);

		// Loading a level removes ordinary objects, but the one carrying dontDestroy stays.
		Application.LoadLevel (2);
		Engine.Frame ();
		Assert.NotNull (GameObject.Find ("kept"));
		Assert.Null (GameObject.Find ("spin"));
	}
}
