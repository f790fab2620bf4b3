/*
 * Walks the car wash and dress-up scenes end to end. The wash test builds the car parts, six tools
 * with their buttons and two rows of colliders, then picks each tool, scrubs with it and checks
 * what each pass removes before the car drives off. The dress-up test opens each dialogue, picks
 * items and drags tattoos.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using Xunit;

public class WashTests : Host
{
	// Picks the tool up and sweeps it along a row of cells.
	static void Scrub (int tool, float y, float toX = 6, float fromX = -6)
	{
		// The press lands on the tool's current spot, so callers first wait 1.1 s after picking a
		// tool.
		Engine.MoveMouse (At ("Tool" + tool));
		Engine.mouseButton = true;
		Engine.Frame ();
		Engine.Drag (V (fromX, y), V (toX, y), 60);
	}

	[Fact]
	public void CarWashTakesEachToolThroughItsPatchThenDrivesAway ()
	{
		GameManager.Instance.SelectedDumpling = 1;
		Props ("GP", "Pointer", "carTyreRight", "carTyreLeft", "car", "car (1)", "carGreenPatch", "carDirt", "carDirt (1)", "carDirt (2)", "carDirt (3)",
			"carDirt (5)", "dustTyreRIght", "DusTyreLeft", "DepthMask", "MaskObjects", "button Click", "CFX_Firework_Red", "SPARKLE (2)", "carTyreRight (1)1",
			"carTyreLeft (1)1", "carTyreRight (1)", "carTyreLeft (1)", "Next", "prev", "tk2dCamera", "CarMaterials", "Completion Sound");
		Box ("carDirt (4)", -3, 2);
		GameObject bar = Prop ("progressBar");
		Prop ("progress", 0, 0, bar.transform);
		for (int k = 1; k <= 6; k++)
		{
			Box ("Tool" + k, -8 + 1.5f * k, 4).AddComponent<Drag> ();
			Prop ("btn" + k).AddComponent<scaleEffect> ().enabled = false;
		}
		// Thirty cells 0.4 apart span x -5.6 to 6 at y -2; twenty-six sphere colliders 0.45 apart
		// span x -5.55 to 5.7 at y -4.
		for (int i = 1; i <= 30; i++)
			Box ("Tool1 (" + i + ")", -6 + 0.4f * i, -2);
		for (int j = 1; j <= 26; j++)
			Prop ("TTool1 (" + j + ")", -6 + 0.45f * j, -4).AddComponent<SphereCollider> ();
		Get<tk2dButton> ("Next").enabled = false;
		washScene scene = game.AddComponent<washScene> ();
		scene.progressBar = bar;
		// By 2.2 s the intro has placed the tyres, set the dirt sprite, raised btn6, started the
		// GP sound and shown one interstitial.
		Engine.Seconds (2.2f);
		Assert.Equal (new Vector3 (-1.508147f, -2.103881f, 0), GameObject.Find ("carTyreRight").transform.localPosition);
		Assert.Equal (new Vector3 (1.57f, -2.103881f, 0), GameObject.Find ("DusTyreLeft").transform.localPosition);
		Assert.Equal ("1_03 1", Get<tk2dSprite> ("carDirt").spriteName);
		Assert.Equal (2.14f, GameObject.Find ("btn6").transform.localPosition.y, 3);
		Assert.True (Get<AudioSource> ("GP").isPlaying);
		Assert.Equal (1, InterstitialAd.shown);

		scene.ToolBtnFunc (1);
		Assert.Null (GameObject.Find ("btn1"));
		Engine.Seconds (1.1f);
		Assert.Equal (V (3.571442f, 1.407075f), At ("Tool1"));
		// A partial pass shows the bar, with its child scaled to 0.4.
		Scrub (1, -2, -1);
		Assert.True (bar.activeSelf);
		Assert.Equal (0.4f, bar.transform.GetChild (0).localScale.x, 3);
		// The full pass clears the green patch and removes tool 1; MaskObjects holds 25 children
		// just after and none a second later.
		Scrub (1, -2);
		Assert.Null (GameObject.Find ("carGreenPatch"));
		Assert.Null (GameObject.Find ("Tool1"));
		Assert.Equal (25, GameObject.Find ("MaskObjects").transform.childCount);
		Assert.True (Get<tk2dButton> ("btn2").enabled && Get<scaleEffect> ("btn2").enabled);
		Engine.Seconds (1);
		Assert.Equal (0, GameObject.Find ("MaskObjects").transform.childCount);

		foreach (int k in new[] { 2, 3 })
		{
			scene.ToolBtnFunc (k);
			Engine.Seconds (1.1f);
			Assert.Equal (k == 3 ? V (4.598441f, 0.3925196f) : V (3.571442f, 1.407075f), At ("Tool" + k));
			if (k == 2)
			{
				// The five cells tool 1 left count once each.
				Scrub (2, -2, 5, 6);
				Assert.Equal (5, GameObject.Find ("MaskObjects").transform.childCount);
			}
			Scrub (k, -2);
			Engine.Seconds (1);
		}
		// After tools 2 and 3 the third dirt patch is gone, while the dirt at (-3, 2) still shows
		// for tool 4.
		Assert.Null (GameObject.Find ("carDirt (2)"));
		Assert.True (Get<MeshRenderer> ("carDirt (4)").enabled);

		scene.ToolBtnFunc (4);
		Engine.Seconds (1.1f);
		// Dragging tool 4 onto that dirt fades it below alpha 0.1; a tenth of a second later the
		// tool is gone and btn5 is on.
		Engine.Drag (At ("Tool4"), At ("carDirt (4)"), 5, 100);
		Assert.True (Get<tk2dSprite> ("carDirt (4)").color.a < 0.1f);
		Engine.Seconds (0.1f);
		Assert.Null (GameObject.Find ("Tool4"));
		Assert.True (Get<tk2dButton> ("btn5").enabled);

		scene.ToolBtnFunc (5);
		Engine.Seconds (1.1f);
		Scrub (5, -2);
		Engine.Seconds (1);
		Assert.False (Get<MeshRenderer> ("carDirt (5)").enabled);
		scene.ToolBtnFunc (6);
		Engine.Seconds (1.1f);
		Assert.False (Get<tk2dButton> ("Next").enabled);
		// The pass along the cell row leaves tool 6 in place; only the pass along the sphere row
		// finishes it.
		Scrub (6, -2);
		Assert.NotNull (GameObject.Find ("Tool6"));
		Scrub (6, -4);
		Assert.Null (GameObject.Find ("Tool6"));
		Assert.False (Get<MeshRenderer> ("carTyreRight (1)").enabled);
		Assert.True (Get<tk2dButton> ("Next").enabled && Get<SpriteRenderer> ("Next").enabled);

		// nextBtn turns off the dirt collider and removes Next; the tyres turn while the car
		// drives to x 9.62 by 6.1 s, then stay still, and the camera ends at x 9.6.
		scene.nextBtn (0);
		Assert.False (Get<BoxCollider> ("carDirt (4)").enabled);
		Assert.Null (GameObject.Find ("Next"));
		Engine.Seconds (3);
		Quaternion turning = GameObject.Find ("carTyreLeft").transform.rotation;
		Engine.Seconds (3.1f);
		Assert.Equal (9.62f, At ("CarMaterials").x, 3);
		Quaternion stopped = GameObject.Find ("carTyreLeft").transform.rotation;
		Assert.NotEqual (turning, stopped);
		Engine.Seconds (1);
		Assert.Equal (stopped, GameObject.Find ("carTyreLeft").transform.rotation);
		Assert.Equal (9.6f, At ("tk2dCamera").x, 3);
		scene.finalBtnFun (1);
		Engine.Frame ();
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void DressUpSetsTyresBackgroundsAndAddsTattoosThatStayWhereDropped ()
	{
		Props ("CFX_Firework_Red (3)", "s1", "s2", "carTyreRight", "carTyreLeft", "Next (1)", "bg", "prev (1)", "btn11", "btn22",
			"CFX_Firework_Red (4)", "FinalButtons", "Completion Sound");
		GameObject tatoo = Box ("Tatoo", -5, 4);
		tatoo.AddComponent<itemsDrag> ();
		tatoo.GetComponent<tk2dSprite> ().Collection = new tk2dSpriteCollectionData ();
		Get<SpriteRenderer> ("Next (1)").enabled = false;
		dressup scene = game.AddComponent<dressup> ();
		scene.dialogues = new[] { Prop ("tyres"), Prop ("tattoos"), Prop ("backgrounds") };
		scene.spr = new[] { new Sprite ("bg1"), new Sprite ("bg2") };
		scene.dressupBtn = Prop ("dressupBtn");
		Engine.Frame ();

		// Opening the tyre dialogue hides the tattoo dialogue and the dressup button and stops
		// tattoo dragging; picking a tyre brings them back and shows Next (1).
		scene.btnPress (1);
		Assert.True (scene.dialogues[0].activeSelf);
		Assert.False (scene.dialogues[1].activeSelf || scene.dressupBtn.activeSelf || tatoo.GetComponent<itemsDrag> ().enabled);
		scene.itemSelection (3);
		Assert.Equal ("tyre (3)", Get<tk2dSprite> ("carTyreLeft").spriteName);
		Assert.Equal ("tyre (3)", Get<tk2dSprite> ("carTyreRight").spriteName);
		Assert.True (Get<SpriteRenderer> ("Next (1)").enabled);
		Assert.True (scene.dressupBtn.activeSelf && tatoo.GetComponent<BoxCollider> ().enabled);

		scene.btnPress (2);
		// Picking tattoo 4 adds a new object named tatoo that shares the original's collection and
		// is drawn at order 200.
		scene.itemSelection (4);
		GameObject added = GameObject.Find ("tatoo");
		Assert.Equal ("tattoo (4)", added.GetComponent<tk2dSprite> ().spriteName);
		Assert.Same (tatoo.GetComponent<tk2dSprite> ().Collection, added.GetComponent<tk2dSprite> ().Collection);
		Assert.Equal (200, added.GetComponent<tk2dSprite> ().SortingOrder);
		Engine.Frame ();
		// The drag starts where the added tattoo appears and leaves it at (2, 0) with z 10; the
		// original moves only when dragged from its own spot.
		Engine.Drag (V (6.83f, -1.04318f), V (2, 0));
		Assert.Equal (new Vector3 (2, 0, 10), added.transform.position);
		Engine.Drag (V (-5, 4), V (-3, 3));
		Assert.Equal (V (-3, 3), tatoo.transform.position);

		scene.btnPress (3);
		scene.itemSelection (2);
		Assert.Equal ("bg2", Get<SpriteRenderer> ("bg").sprite.name);
		scene.btnPress (2);
		scene.CrossBtn (0);
		Assert.False (scene.dialogues[1].activeSelf);
		Assert.True (scene.dressupBtn.activeSelf);

		// Next removes Next (1) and btn22; after 1.5 s the final buttons are at x 7.2 and one
		// AppLovin interstitial has shown.
		scene.nextBtn (0);
		Assert.Null (GameObject.Find ("Next (1)"));
		Assert.Null (GameObject.Find ("btn22"));
		Engine.Seconds (1.5f);
		Assert.Equal (7.2f, At ("FinalButtons").x, 3);
		Assert.Equal (1, AppLovin.interstitialsShown);
	}
}
