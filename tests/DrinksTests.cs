/*
 * Drives the drink scenes through the host's frame loop and checks what each scene shows, plays,
 * saves and loads. Most tests build the named objects a scene needs with Props, Prop and Box, add
 * the scene component to game, and then move time forward with Engine.Frame, Frames or Seconds.
 * Input comes from Engine.Drag or from calling a scene's button handler directly, as a click
 * would. Scenes leave by setting Application.loadedLevel. The assertions on InterstitialAd.shown,
 * AppLovin.interstitialsShown and loadedLevel expect each test to start from zero, and
 * GameManager.Instance carries the glass, lid, flavour and Arrcount between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using GoogleMobileAds.Api;
using Xunit;

/// <summary>
/// game and the helpers Props, Prop, Box, Get, At and V come from Host.
/// </summary>
public class DrinksTests : Host
{
	[Fact]
	public void SplashLoadsTheMenuAfterOneSecondNotBefore ()
	{
		game.AddComponent<splash> ();
		// The menu must still be unloaded after fifty frames and must be loaded after one more. A
		// change to the splash delay or to how it is compared shows up here.
		Engine.Frames (50);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectionSetsTheGlassTheLidAndTheFlavour ()
	{
		// next is switched off first, so the test can see that it turns on only once both a glass
		// and a lid are chosen.
		Props ("Complection_Par2", "SparkSound", "glassSpr", "lidspr", "next", "btnClick (1)");
		Get<tk2dButton> ("next").enabled = false;
		LevelSelection scene = game.AddComponent<LevelSelection> ();
		// diag[0] is opened by buttonFun (1) for the glass and diag[1] by buttonFun (2) for the
		// lid.
		scene.diag = new[] { Prop ("glassDialogue"), Prop ("lidDialogue") };
		scene.glassbtn = Prop ("glassbtn");
		scene.lidbtn = Prop ("lidbtn");
		// itemsSelectioncontrols takes a one-based pick. For example, 2 stores selectedglass 1 and
		// shows glass2, and 3 stores selectedlid 2 and shows lid3.
		scene.spr1 = new[] { new Sprite ("glass1"), new Sprite ("glass2") };
		scene.spr2 = new[] { new Sprite ("lid1"), new Sprite ("lid2"), new Sprite ("lid3") };
		// The first frame shows one interstitial and sets isComeFromGameplay.
		Engine.Frame ();
		Assert.Equal (1, InterstitialAd.shown);
		Assert.True (GameManager.Instance.isComeFromGameplay);

		// Opening the glass dialogue hides the glass button until a pick closes the dialogue and
		// brings the button back.
		scene.buttonFun (1);
		Assert.True (scene.diag[0].activeSelf);
		Assert.False (scene.glassbtn.activeSelf);
		scene.itemsSelectioncontrols (2);
		Assert.Equal (1, GameManager.Instance.selectedglass);
		Assert.Equal ("glass2", Get<SpriteRenderer> ("glassSpr").sprite.name);
		// Only the glass is chosen, so next stays off.
		Assert.False (Get<tk2dButton> ("next").enabled);
		Assert.True (scene.glassbtn.activeSelf);

		scene.buttonFun (2);
		// cross (0) closes the lid dialogue without a choice, so the dialogue is reopened before
		// the lid is picked.
		scene.cross (0);
		Assert.False (scene.diag[1].activeSelf);
		scene.buttonFun (2);
		scene.itemsSelectioncontrols (3);
		Assert.Equal (2, GameManager.Instance.selectedlid);
		Assert.Equal ("lid3", Get<SpriteRenderer> ("lidspr").sprite.name);
		Assert.True (Get<tk2dButton> ("next").enabled);

		// Levels (2) records flavour 2 and leads to level 3. backBtn goes to the menu at level 1,
		// and nextBtn goes to level 3 again.
		scene.Levels (2);
		Engine.Frame ();
		Assert.Equal (2, GameManager.Instance.selectedFlavour);
		Assert.Equal (3, Application.loadedLevel);
		scene.backBtn ();
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
		scene.nextBtn ();
		Engine.Frame ();
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void LemonsDraggedOntoTheBasketAreCountedAndTheLastSlidesNextIn ()
	{
		// Three lemons at x -4 and y 2, 0 and -2. They are children of Lemons, so GetChild (i)
		// finds lemon i.
		GameObject lemons = new GameObject ("Lemons");
		for (int i = 0; i < 3; i++)
			Box ("lemon" + i, -4, 2 - 2 * i, lemons.transform).AddComponent<Drag> ();
		GameObject basket = Box ("basket", 3, 0);
		// The basket slots start hidden, and each lemon that is counted shows the next slot.
		for (int i = 0; i < 3; i++)
			Prop ("basket" + i, 0, 0, basket.transform).GetComponent<MeshRenderer> ().enabled = false;
		Props ("Pointer", "Positiveplus", "Completion Sound", "text", "next", "Character");
		GameObject option = Prop ("option1");
		option.SetActive (false);
		scene1 scene = game.AddComponent<scene1> ();
		scene.option = new[] { option };
		Engine.Frame ();
		Assert.True (option.activeSelf);

		// lemon1 starts at (-4, 0). Dropped at (0, -3), away from the basket, it must end back at
		// its start with no slot shown.
		Engine.Drag (V (-4, 0), V (0, -3));
		Assert.False (basket.transform.GetChild (0).GetComponent<MeshRenderer> ().enabled);
		Assert.Equal (V (-4, 0), At ("lemon1"));

		for (int i = 0; i < 3; i++)
		{
			// Lemon i goes to the basket at (3, 0), where it hides and slot i appears. The
			// completion sound plays only on the third lemon.
			Engine.Drag (V (-4, 2 - 2 * i), V (3, 0));
			Assert.False (lemons.transform.GetChild (i).GetComponent<MeshRenderer> ().enabled);
			Assert.True (basket.transform.GetChild (i).GetComponent<MeshRenderer> ().enabled);
			Assert.Equal (i == 2, Get<AudioSource> ("Completion Sound").isPlaying);
			Engine.Seconds (1);
		}
		// Two more seconds let next slide in to x 2.63 and switch the text to dialogue_14, with
		// exactly one AppLovin interstitial.
		Engine.Seconds (2);
		Assert.Equal (2.63f, GameObject.Find ("next").transform.localPosition.x, 3);
		Assert.Equal ("dialogue_14", Get<tk2dSprite> ("text").spriteName);
		Assert.Equal (1, AppLovin.interstitialsShown);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void JuiceSceneSqueezesEightLemonsThenSlidesNextIn (bool removeAds)
	{
		// Both runs must play the same; only the interstitial count depends on UNLOCK_REMOVEADS.
		PlayerPrefsX.SetBool ("UNLOCK_REMOVEADS", removeAds);
		Props ("lemon", "drops", "character grinder_loop", "juiceDrops", "lemonJuice", "Completion Sound", "text", "blacksheet", "Character", "next1");
		game.AddComponent<JuiceScene> ();
		// fills counts frames where juiceDrops starts playing after not playing. Each squeeze
		// therefore counts once, however many frames it lasts.
		int fills = 0;
		bool filling = false;
		for (int i = 0; i < 2550; i++)
		{
			Engine.Frame ();
			if (Get<ParticleSystem> ("juiceDrops").isPlaying && !filling)
				fills++;
			filling = Get<ParticleSystem> ("juiceDrops").isPlaying;
		}
		// 2550 frames must hold exactly eight squeezes, and the completion sound must not have
		// started yet.
		Assert.Equal (8, fills);
		Assert.False (Get<AudioSource> ("Completion Sound").isPlaying);
		// Four more seconds start the completion sound, slide next1 to x 2.538248 and raise
		// Character to y 3.05.
		Engine.Seconds (4);
		Assert.True (Get<AudioSource> ("Completion Sound").isPlaying);
		Assert.Equal (2.538248f, GameObject.Find ("next1").transform.localPosition.x, 3);
		Assert.Equal (3.05f, GameObject.Find ("Character").transform.localPosition.y, 3);
		Assert.Equal (removeAds ? 0 : 1, InterstitialAd.shown);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void IceCreamMachineTurnsTheChosenFlavourToIceThenLoadsLevel5 (bool removeAds)
	{
		PlayerPrefsX.SetBool ("UNLOCK_REMOVEADS", removeAds);
		// Flavour 2 picks the liquid2 sprite at the start and ice2 once the flavour has frozen.
		GameManager.Instance.selectedFlavour = 2;
		Props ("icecream", "machineCover", "stovesound", "Completion Sound", "next");
		FlavourPouring scene = game.AddComponent<FlavourPouring> ();
		Engine.Frame ();
		Assert.Equal ("liquid2", Get<tk2dSprite> ("icecream").spriteName);
		// After 2.1 seconds the cover has reached x 0.02 and the stove sound is playing.
		Engine.Seconds (2.1f);
		Assert.Equal (0.02f, GameObject.Find ("machineCover").transform.localPosition.x, 3);
		Assert.True (Get<AudioSource> ("stovesound").isPlaying);
		Engine.Seconds (10);
		Assert.Equal ("ice2", Get<tk2dSprite> ("icecream").spriteName);
		// Fourteen more seconds take the cover out to x 7.65, stop the stove, start the completion
		// sound and slide next to x 2.31.
		Engine.Seconds (14);
		Assert.Equal (7.65f, GameObject.Find ("machineCover").transform.localPosition.x, 3);
		Assert.False (Get<AudioSource> ("stovesound").isPlaying);
		Assert.True (Get<AudioSource> ("Completion Sound").isPlaying);
		Assert.Equal (2.31f, GameObject.Find ("next").transform.localPosition.x, 3);

		// nextBtn shows an AppLovin ad unless ads are removed, and loads level 5.
		scene.nextBtn ();
		Engine.Frame ();
		Assert.Equal (removeAds ? 0 : 1, AppLovin.interstitialsShown);
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void SlushFillsToItsHeightAndIsDrunkToNothing ()
	{
		Props ("next", "Completion Sound (1)", "Complection_Par1", "Replay", "drinkBox");
		// next and Replay start off so that the end of the drinking step can be seen turning them
		// on.
		Get<tk2dButton> ("next").enabled = false;
		Get<SpriteRenderer> ("Replay").enabled = false;
		GameObject fill = Prop ("fill"), drink = Prop ("drink");
		fill.AddComponent<scaleSlush> ();
		drink.AddComponent<scaledownSlush> ();
		// At 5.9 seconds next is still off. By 6.1 seconds the fill has grown to scale y 1.08, the
		// drink has shrunk to 0, next and Replay are on and drinkBox is off.
		Engine.Seconds (5.9f);
		Assert.False (Get<tk2dButton> ("next").enabled);
		Engine.Seconds (0.2f);
		Assert.Equal (1.08f, fill.transform.localScale.y, 4);
		Assert.True (Get<tk2dButton> ("next").enabled);
		Assert.Equal (0f, drink.transform.localScale.y, 4);
		Assert.True (Get<SpriteRenderer> ("Replay").enabled);
		Assert.False (Get<tk2dButton> ("drinkBox").enabled);
	}

	/// <summary>
	/// Builds the final scene with glass 1, lid 0 and slush 2 chosen, runs its first frame and
	/// returns the Scene4 for the tests to drive.
	/// </summary>
	Scene4 FinalScene ()
	{
		GameObject slush = Prop ("slushinglass");
		// The three slush sprites under slushinglass start hidden, so the test can check that only
		// the chosen one is shown.
		for (int i = 0; i < 3; i++)
			Prop ("slush" + i, 0, 0, slush.transform).GetComponent<SpriteRenderer> ().enabled = false;
		slush.AddComponent<scaleSlush> ();
		Props ("glass", "glasslid", "pointer", "slush_pour", "click", "SparkSound", "s1", "s2", "Complection_Par1", "Complection_Par2",
			"Complection_Par3", "Completion Sound (1)", "next", "prev", "sprEyes", "Burst (6)", "ButtonsBar", "FinalSceneBtns", "Completion Sound",
			"Btns", "FinalBtns", "JuiceWater", "dummyRect", "orange", "eat", "drinkBox", "LOCK1", "LOCK2", "LOCK3");
		// slice sits under bowlItem3; the licking test expects it to be destroyed.
		Prop ("slice", 0, 0, Prop ("bowlItem3").transform);
		Get<tk2dButton> ("next").enabled = false;
		// RECT and col start with their colliders off, so later steps can be seen turning them on.
		Box ("RECT").GetComponent<BoxCollider> ().enabled = false;
		Box ("col").GetComponent<BoxCollider> ().enabled = false;
		GameManager.Instance.selectedglass = 1;
		GameManager.Instance.selectedlid = 0;
		GameManager.Instance.selectedSlush = 2;
		game.AddComponent<AudioSource> ();
		Scene4 scene = game.AddComponent<Scene4> ();
		// glassArr and lidArr are indexed by selectedglass and selectedlid: 1 gives glass2 and 0
		// gives lid1.
		scene.glassArr = new[] { new Sprite ("glass1"), new Sprite ("glass2") };
		scene.lidArr = new[] { new Sprite ("lid1") };
		scene.dialgues = new[] { Prop ("stickers1"), Prop ("stickers2") };
		scene.diag2 = new[] { new Sprite ("eyes1"), new Sprite ("eyes2") };
		scene.btns = Prop ("btns");
		scene.fbbtn = Prop ("fbbtn");
		scene.screenshotBtn = Prop ("screenshotBtn");
		scene.finalSceneEatBtn = Prop ("finalSceneEatBtn");
		scene.replaybtn = Prop ("replaybtn");
		Engine.Frame ();
		return scene;
	}

	[Fact]
	public void FinalSceneShowsTheChoicesPoursWhileHeldAndTakesStickers ()
	{
		Scene4 scene = FinalScene ();
		Assert.Equal ("glass2", Get<SpriteRenderer> ("glass").sprite.name);
		Assert.Equal ("lid1", Get<SpriteRenderer> ("glasslid").sprite.name);
		Assert.True (Get<SpriteRenderer> ("slush2").enabled);
		Assert.False (Get<SpriteRenderer> ("slush1").enabled);
		// The first frame sets Arrcount to 8, stores rateus and shows one AppLovin interstitial.
		Assert.Equal (8, GameManager.Instance.Arrcount);
		Assert.True (PlayerPrefsX.GetBool ("rateus"));
		Assert.Equal (1, AppLovin.interstitialsShown);

		Engine.Seconds (2);
		// After two seconds the slush's y position plus its y scale must sum to 1.
		Assert.Equal (1f, At ("slushinglass").y + GameObject.Find ("slushinglass").transform.localScale.y, 4);
		// btnPressed stands for the pour button being held. While it is set, slush_pour plays.
		GameManager.Instance.btnPressed = true;
		Engine.Seconds (3);
		Assert.True (Get<AudioSource> ("slush_pour").isPlaying);
		GameManager.Instance.btnPressed = false;
		// On release, both the sound and the growth stop: the scale, between 1.03 and 1.05, is
		// unchanged four seconds later.
		Engine.Frame ();
		float half = GameObject.Find ("slushinglass").transform.localScale.y;
		Assert.InRange (half, 1.03f, 1.05f);
		Assert.False (Get<AudioSource> ("slush_pour").isPlaying);
		Engine.Seconds (4);
		Assert.Equal (half, GameObject.Find ("slushinglass").transform.localScale.y);

		// btnSelectionnnnn (2) opens the second sticker dialogue and hides btns. onItemsPresss (2)
		// puts eyes2, the second sprite, on sprEyes and reverses both changes.
		scene.btnSelectionnnnn (2);
		Assert.True (scene.dialgues[1].activeSelf);
		Assert.False (scene.btns.activeSelf);
		scene.onItemsPresss (2);
		Assert.Equal ("eyes2", Get<SpriteRenderer> ("sprEyes").sprite.name);
		Assert.False (scene.dialgues[1].activeSelf);
		Assert.True (scene.btns.activeSelf);
		scene.btnSelectionnnnn (1);
		scene.crossBtn (0);
		Assert.False (scene.dialgues[0].activeSelf);

		// One second after nextBtn, ButtonsBar is destroyed, RECT's collider is on, FinalSceneBtns
		// is at y 0.23 and a second interstitial has been shown.
		scene.nextBtn ();
		Engine.Seconds (1);
		Assert.Null (GameObject.Find ("ButtonsBar"));
		Assert.True (Get<BoxCollider> ("RECT").enabled);
		Assert.Equal (0.23f, GameObject.Find ("FinalSceneBtns").transform.localPosition.y, 3);
		Assert.Equal (2, AppLovin.interstitialsShown);
	}

	[Fact]
	public void FinalSceneLicksDrinksAndLeaves ()
	{
		Scene4 scene = FinalScene ();
		// lickBtn hides eat and turns on dummyRect, which stays on while there is juice left to
		// lick.
		scene.lickBtn (0);
		Assert.False (Get<MeshRenderer> ("eat").enabled);
		Assert.True (Get<tk2dButton> ("dummyRect").enabled);
		int licks = 0;
		// The loop stops after 11 calls, so a scene that never finishes fails the range check
		// instead of looping forever.
		while (Get<tk2dButton> ("dummyRect").enabled && licks < 11)
		{
			scene.licking ();
			licks++;
		}
		// Ten or eleven licks must empty JuiceWater and destroy slice and orange.
		Assert.InRange (licks, 10, 11);
		Assert.True (GameObject.Find ("JuiceWater").transform.localScale.y <= 0.0001f);
		Assert.Null (GameObject.Find ("slice"));
		Assert.Null (GameObject.Find ("orange"));

		scene.drinkSlush ();
		Assert.True (Get<tk2dButton> ("drinkBox").enabled);
		Assert.True (GameManager.Instance.isActiveSlush);
		Assert.Null (GameObject.Find ("eat"));
		scene.eatBtnn ();
		Assert.True (Get<BoxCollider> ("col").enabled);

		// nextBtnn destroys Btns and next and slides FinalBtns to x -7.24. prevBtnn then loads
		// level 4 and clears Arrcount.
		scene.nextBtnn (0);
		Assert.Null (GameObject.Find ("Btns"));
		Assert.Null (GameObject.Find ("next"));
		Engine.Seconds (1);
		Assert.Equal (-7.24f, GameObject.Find ("FinalBtns").transform.localPosition.x, 3);
		scene.prevBtnn (0);
		Engine.Frame ();
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal (0, GameManager.Instance.Arrcount);
	}

	[Fact]
	public void FinalSceneReplayAndHomeLoadTheMenuWithAnAd ()
	{
		// Leaving clears Arrcount, so Drag in the next scenes snaps items back again.
		Scene4 scene = FinalScene ();
		scene.replayBtnPressed ();
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1, InterstitialAd.shown);
		Assert.Equal (0, GameManager.Instance.Arrcount);
		// Level and Arrcount are reset, so the load and the clearing seen afterwards can only come
		// from homeBtn.
		Application.loadedLevel = 0;
		GameManager.Instance.Arrcount = 8;
		scene.homeBtn ();
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (2, InterstitialAd.shown);
		Assert.Equal (0, GameManager.Instance.Arrcount);
	}

	[Fact]
	public void ScreenshotsAreTakenOnceAndCapturedToAPng ()
	{
		// The test works in a fresh temporary directory with its own persistentDataPath, so the
		// file checks see only what this test writes.
		string work = Directory.CreateTempSubdirectory ().FullName;
		Directory.SetCurrentDirectory (work);
		Application.persistentDataPath = Directory.CreateDirectory (Path.Combine (work, "data")).FullName;
		Environment.SetEnvironmentVariable ("TEMP", null);
		Scene4 scene = FinalScene ();
		// screenshot shows the activity indicator. The second call, a frame later, adds no file:
		// only ScreenShot1.png exists, and nothing is written to the working directory.
		scene.screenshot ();
		Assert.True (Handheld.activityIndicatorShown);
		Engine.Frame ();
		scene.screenshot ();
		Engine.Frame ();
		Assert.Equal (new[] { "ScreenShot1.png" }, Directory.GetFiles (Application.persistentDataPath).Select (Path.GetFileName));
		Assert.Empty (Directory.GetFiles (work));

		scene.capimage ();
		// Bytes 1 to 3 of a PNG file are the ASCII letters PNG of its signature, so this checks
		// that screen2.png is a real PNG.
		Assert.Equal ("PNG", System.Text.Encoding.ASCII.GetString (File.ReadAllBytes (Path.Combine (Application.persistentDataPath, "screen2.png")), 1, 3));
		Assert.True (scene.fbbtn.activeSelf && scene.screenshotBtn.activeSelf && scene.finalSceneEatBtn.activeSelf && scene.replaybtn.activeSelf);
		Assert.False (Handheld.activityIndicatorShown);
		// One frame later there is a frame dump in the working directory and DonutShop0.png in
		// persistentDataPath. Two seconds on, persistentDataPath has been opened as the only URL.
		Engine.Frame ();
		Assert.True (File.Exists (Path.Combine (work, "frame dumps", "000000.png")));
		Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, "DonutShop0.png")));
		Engine.Seconds (2);
		Assert.Equal (new[] { Application.persistentDataPath }, Engine.openedUrls);
	}

	/// <summary>
	/// Sits on the same object as applovinEvents and records the events it receives, in the order
	/// they arrive.
	/// </summary>
	class AdEvents : MonoBehaviour
	{
		public List<string> seen = new List<string> ();
		/// <summary>
		/// Nothing in the test calls this method; it is reached by name, the way Unity messages
		/// are.
		/// </summary>
		void onAppLovinEventReceived (string ev) { seen.Add (ev); }
	}

	[Fact]
	public void ADisplayedAppLovinAdUnlocksTheStoredSlotsAndAHiddenOnePreloadsTheNext ()
	{
		GameObject listener = new GameObject ("applovinListner");
		listener.AddComponent<applovinEvents> ();
		AdEvents events = listener.AddComponent<AdEvents> ();
		// btn3 is stored before the scene starts.
		PlayerPrefs.SetInt ("btn3", 10);
		FinalScene ();

		// After the ad is shown, btn0 must hold 10 and only LOCK3 must be hidden. The last three
		// events must be the ad displayed, then hidden, then the next one loaded.
		adsManager.Instance.showAppLovin ();
		Assert.Equal (10, PlayerPrefs.GetInt ("btn0"));
		Assert.False (Get<MeshRenderer> ("LOCK3").enabled);
		Assert.True (Get<MeshRenderer> ("LOCK2").enabled);
		Assert.True (Get<MeshRenderer> ("LOCK1").enabled);
		Assert.Equal (new[] { "DISPLAYEDINTER", "HIDDENINTER", "LOADEDINTER" }, events.seen.GetRange (events.seen.Count - 3, 3));
	}

	[Fact]
	public void RateUsSlidesInAndOutAndOpensTheStorePage ()
	{
		Props ("Rateus", "Controls");
		game.AddComponent<AudioSource> ();
		rateusDialgue dialogue = game.AddComponent<rateusDialgue> ();
		Engine.Frame ();
		// showDialgue is a coroutine, so the test starts it the same way the scene would.
		dialogue.StartCoroutine (dialogue.showDialgue ());
		Engine.Seconds (2);
		Assert.Equal (6.38f, GameObject.Find ("Rateus").transform.localPosition.x, 3);
		// yesbtn opens exactly one URL and plays the click sound. Half a second later Rateus is at
		// x -6.23 and Controls at y 17.03.
		dialogue.yesbtn ();
		Assert.Single (Engine.openedUrls);
		Assert.True (game.GetComponent<AudioSource> ().isPlaying);
		Engine.Seconds (0.5f);
		Assert.Equal (-6.23f, GameObject.Find ("Rateus").transform.localPosition.x, 3);
		Assert.Equal (17.03f, GameObject.Find ("Controls").transform.localPosition.y, 3);

		dialogue.StartCoroutine (dialogue.showDialgue ());
		Engine.Seconds (2);
		// laterbtn slides the dialogue out the same way but opens no URL, so the URL count stays
		// at one.
		dialogue.laterbtn ();
		Engine.Seconds (0.5f);
		Assert.Equal (-6.23f, GameObject.Find ("Rateus").transform.localPosition.x, 3);
		Assert.Single (Engine.openedUrls);
	}
}
