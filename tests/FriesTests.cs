/*
 * Drives the three fries scenes: each test builds the props a scene finds by name, attaches the
 * scene component, steps the engine by frames, seconds or drags, and checks renderers, buttons,
 * sounds and ad counts. The peeling test runs three rounds of one drop followed by five knife
 * cuts, the cutting test calls the shape and lever handlers directly, and the frying test runs
 * once per flavour and checks the level loaded at the end.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using Xunit;

public class FriesTests : Host
{
	[Fact]
	public void PeelingCutsEachPotatoFiveTimesAndShowsNextOnTheThird ()
	{
		GameObject potato = Prop ("potato");
		potato.SetActive (false);
		// Drags start at the sack potato's position, so these coordinates must match the drag
		// origins used below.
		Box ("PotatoFromSack", 3.08f, 1.85f).AddComponent<Drag> ();
		Box ("PotatoCol", 0, -1);
		Box ("knifeCol", 0, -1, Prop ("knife", -2.83f, -0.42f).transform);
		Props ("Pointer", "sparkPartticle", "button Push", "Completion Sound", "next", "1 (1)", "1 (2)", "1 (3)", "1 (4)", "1 (5)");
		// Peels start hidden; the loop below expects peel n to show after cut n for cuts one to
		// four, and peel 5 to stay hidden after the fifth cut.
		for (int i = 1; i <= 5; i++)
			Prop ("peel" + i).GetComponent<SpriteRenderer> ().enabled = false;
		Get<tk2dButton> ("next").enabled = false;
		game.AddComponent<friesScene1> ().potato = potato;
		// The first frame runs the scene's start, which is expected to show exactly one AdMob
		// interstitial.
		Engine.Frame ();
		Assert.Equal (1, InterstitialAd.shown);

		for (int p = 1; p <= 3; p++)
		{
			// Each round drops a fresh potato, which must be active again with the last slice
			// shown before any cut is made.
			Engine.Drag (V (3.08f, 1.85f), V (0, -1));
			Assert.True (potato.activeSelf);
			Assert.True (Get<SpriteRenderer> ("1 (5)").enabled);
			for (int cut = 1; cut <= 5; cut++)
			{
				Engine.Drag (V (-2.83f, -0.42f), V (0, 0));
				Engine.Seconds (0.6f);
				Assert.False (Get<SpriteRenderer> ("1 (" + cut + ")").enabled);
				Assert.Equal (cut < 5, Get<SpriteRenderer> ("peel" + cut).enabled);
				// Next turns on only in the third round, already from its first cut.
				Assert.Equal (p == 3, Get<tk2dButton> ("next").enabled);
			}
			Assert.False (potato.activeSelf);
			Assert.True (Get<AudioSource> ("Completion Sound").isPlaying);
		}
		Assert.True (Get<SpriteRenderer> ("next").enabled);
	}

	[Fact]
	public void CuttingMapsTheShapeButtonsAndCutsThreePotatoes ()
	{
		Props ("Pointer", "SelectedFriesDesign", "lever", "sparkPartticle", "Potato", "Completion Sound", "next");
		GameObject designs = Prop ("PeelDesigns");
		for (int i = 1; i <= 6; i++)
			Prop ("Potato" + i).GetComponent<SpriteRenderer> ().enabled = false;
		for (int i = 1; i <= 3; i++)
			Prop ("PotatoSlice" + i);
		Prop ("PotatoSlices", -0.7120247f, 0.1212531f);
		Get<tk2dButton> ("next").enabled = Get<tk2dButton> ("lever").enabled = false;
		friesScene2 scene = game.AddComponent<friesScene2> ();
		scene.potatoShapes = new Sprite[5];
		scene.patatoDesign = new Sprite[5];
		for (int i = 0; i < 5; i++)
		{
			scene.potatoShapes[i] = new Sprite ("shape" + (i + 1));
			scene.patatoDesign[i] = new Sprite ("design" + (i + 1));
		}
		Engine.Frame ();
		Assert.Equal (1, AppLovin.interstitialsShown);

		// Button i sets the fries shape to shapes[i-1], so button 1 gives 5 and button 4 gives 1,
		// while both sprites follow i itself.
		int[] shapes = { 5, 3, 4, 1, 2 };
		for (int i = 1; i <= 5; i++)
		{
			scene.ShapesBtn (i);
			Assert.Equal (shapes[i - 1], GameManager.Instance.selectedFrieShape);
			Assert.Equal ("shape" + i, Get<SpriteRenderer> ("SelectedFriesDesign").sprite.name);
			Assert.Equal ("design" + i, Get<SpriteRenderer> ("PotatoSlice3").sprite.name);
			Assert.False (designs.activeSelf);
		}
		Assert.True (Get<tk2dButton> ("lever").enabled);

		// Eight lever turns leave the fourth potato image showing; the ninth shows the sixth,
		// hides the whole potato and enables next in place of the lever.
		for (int press = 1; press <= 8; press++)
			scene.rotateLever ();
		Assert.True (Get<SpriteRenderer> ("Potato4").enabled);
		Assert.False (Get<SpriteRenderer> ("Potato5").enabled);
		Assert.False (Get<tk2dButton> ("next").enabled);
		scene.rotateLever ();
		Assert.True (Get<SpriteRenderer> ("Potato6").enabled);
		Assert.False (Get<SpriteRenderer> ("Potato").enabled);
		Assert.False (Get<tk2dButton> ("lever").enabled);
		Assert.True (Get<tk2dButton> ("next").enabled);
	}

	[Theory]
	[InlineData (1, 6)]
	[InlineData (2, 7)]
	public void FryingFadesTheOilInAndSteamsTheFriesOnThePlate (int flavour, int level)
	{
		GameManager.Instance.selectedFlavour = flavour;
		Props ("Smoke Bulk", "Pointer", "ON", "Oil", "sparkPartticle", "next");
		Box ("friesinPlate", 0, 0, Prop ("plate", -8, 0).transform);
		Box ("selectedFries", 3, 0).AddComponent<Drag> ();
		Get<tk2dButton> ("next").enabled = false;
		GameObject bottle = Prop ("oilBottle");
		bottle.SetActive (false);
		friesScene3 scene = game.AddComponent<friesScene3> ();
		scene.oilBottle = bottle;
		scene.afterSteam = new Sprite ("steamed");
		Engine.Frame ();

		// Timeline from the press: the bottle shows at 1.1 s, is gone by 4.1 s, and by 12.6 s the
		// oil is fully opaque and the plate has slid to x -0.78.
		scene.onbtn (0);
		Assert.False (Get<tk2dButton> ("ON").enabled);
		Engine.Seconds (1.1f);
		Assert.True (bottle.activeSelf);
		Engine.Seconds (3);
		Assert.False (bottle.activeSelf);
		Engine.Seconds (8.5f);
		Assert.True (Get<SpriteRenderer> ("Oil").color.a >= 1);
		Assert.Equal (-0.78f, GameObject.Find ("plate").transform.localPosition.x, 3);

		Engine.Drag (V (3, 0), V (-0.78f, 0));
		Assert.Null (GameObject.Find ("plate"));
		// The steamed sprite and the next button both arrive between 7.5 and 8.1 s after the drop.
		Engine.Seconds (7.5f);
		Assert.False (Get<tk2dButton> ("next").enabled);
		Engine.Seconds (0.6f);
		Assert.Equal ("steamed", Get<SpriteRenderer> ("selectedFries").sprite.name);
		Assert.True (Get<tk2dButton> ("next").enabled);
		scene.nextbtn ();
		Engine.Frame ();
		Assert.Equal (level, Application.loadedLevel);
	}
}
