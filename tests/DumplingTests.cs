/*
 * Drives the dumpling scenes through the host's frame loop. Items are dragged with the mouse onto
 * named target boxes, tool and button handlers are called directly, and the tests check sprite
 * names, renderers, positions and loaded levels. Items built by Items sit in a grid. DropInto
 * drags one onto a target and also requires it to be inactive once the wait is over. Drag behaves
 * differently depending on GameManager.Instance.Arrcount and on the item's name, as the first test
 * shows.
 */
using System.Linq;
using UnityEngine;
using GoogleMobileAds.Api;
using Xunit;

public class DumplingTests : Host
{
	/// <summary>
	/// Counts the activateTool messages that reach game, so a test can check that a finished mix
	/// sends exactly one.
	/// </summary>
	class ToolSignal : MonoBehaviour
	{
		public int count;
		void activateTool () { count++; }
	}

	[Fact]
	public void DragFollowsTheMouseSnapsBackUnlessItemsAreCountedAndKeepsCustomItemsInTheirBox ()
	{
		GameObject item = Box ("item", 0, 0);
		item.AddComponent<Drag> ();
		// The box is grabbed 0.2 right of its centre and keeps that offset while dragged, so
		// moving the mouse to (2.2, 1) puts it at (2, 1).
		Engine.MoveMouse (V (0.2f, 0));
		Engine.mouseButton = true;
		Engine.Frame ();
		Engine.MoveMouse (V (2.2f, 1));
		Engine.Frame ();
		Assert.Equal (V (2, 1), item.transform.position);
		// Released with Arrcount 0, the box snaps back to the origin.
		Engine.mouseButton = false;
		Engine.Frame ();
		Assert.Equal (V (0, 0), item.transform.position);

		// With Arrcount 1, a dropped item stays where it lands.
		GameManager.Instance.Arrcount = 1;
		Engine.Drag (V (0, 0), V (-1, 1));
		Assert.Equal (V (-1, 1), item.transform.position);
		// item is now at (-1, 1), so a drag at the origin grabs only custom0. Because of its name,
		// custom0 is held to its limits: sent to (3, 3), it stops at (1.821166, 1.94).
		GameObject custom = Box ("custom0", 0, 0);
		custom.AddComponent<Drag> ();
		Engine.Drag (V (0, 0), V (3, 3));
		Assert.Equal (V (1.821166f, 1.94f), custom.transform.position);
	}

	[Fact]
	public void MixingToolsFinishTheirMixAndTheRollingToolTheDough ()
	{
		Prop ("DishItems").AddComponent<rotateSomething> ();
		Props ("s1", "next", "SPARKLE (2)", "Complection_Par3");
		// bowlItem0 to bowlItem6 start hidden. The mix later destroys bowlItem0 and fades
		// bowlItem6 in.
		for (int i = 0; i <= 6; i++)
			Prop ("bowlItem" + i).GetComponent<MeshRenderer> ().enabled = false;
		Get<tk2dButton> ("next").enabled = false;
		ToolSignal signal = game.AddComponent<ToolSignal> ();
		Box ("7", 11, -1.1f).AddComponent<Drag> ();
		Box ("72", 13, 0.2f).AddComponent<Drag> ();
		Box ("Tool", -4, 3).AddComponent<Drag> ();
		Box ("Dough1", -4, 0);

		// Dragging 72 one unit to the right finishes its mix: 72 is destroyed, bowlItem1 shows
		// mixture_03 and one activateTool reaches game, while next stays off.
		Engine.Drag (V (13, 0.2f), V (14, 0.2f), 10, 250);
		Assert.Null (GameObject.Find ("72"));
		Assert.Equal ("mixture_03", Get<tk2dSprite> ("bowlItem1").spriteName);
		Assert.Equal (1, signal.count);
		Assert.False (Get<tk2dButton> ("next").enabled);

		// Holding the mouse on 7 for 120 frames starts DishItems rotating and raises bowlItem6's
		// alpha to 1.19. After 140 more frames, bowlItem0 and 7 are gone and next is on.
		Engine.MoveMouse (V (11, -1.1f));
		Engine.mouseButton = true;
		Engine.Frames (120);
		Assert.True (Get<rotateSomething> ("DishItems").enabled);
		Assert.Equal (1.19f, Get<tk2dSprite> ("bowlItem6").color.a, 3);
		Engine.Frames (140);
		Assert.Null (GameObject.Find ("bowlItem0"));
		Assert.Null (GameObject.Find ("7"));
		Assert.True (Get<tk2dButton> ("next").enabled);
		// Releasing the mouse stops the rotation.
		Engine.mouseButton = false;
		Engine.Frame ();
		Assert.False (Get<rotateSomething> ("DishItems").enabled);

		// next is switched off again, so the rolling step can be seen turning it back on.
		Get<tk2dButton> ("next").enabled = false;
		// Dragging Tool down onto Dough1 gives dough4_03 and fades the tool to alpha 0.
		Engine.Drag (V (-4, 3), V (-4, 0), 10, 320);
		Assert.Equal ("dough4_03", Get<tk2dSprite> ("Dough1").spriteName);
		Assert.Equal (0f, Get<tk2dSprite> ("Tool").color.a);
		Assert.True (Get<tk2dButton> ("next").enabled);
	}

	/// <summary>
	/// Lays out count props named item0 onward in rows of eight, 1.2 apart from x -6 and 1.5 apart
	/// down from y 3. For example, item9 gets i % 8 = 1 and i / 8 = 1, so it sits at (-4.8, 1.5).
	/// </summary>
	GameObject[] Items (int count)
	{
		GameObject[] items = new GameObject[count];
		for (int i = 0; i < count; i++)
			items[i] = Prop ("item" + i, -6 + 1.2f * (i % 8), 3 - 1.5f * (i / 8));
		return items;
	}

	/// <summary>
	/// Drags the item from where it stands to the target's position, waits, and fails the test
	/// unless the scene has deactivated the item by then.
	/// </summary>
	static void DropInto (GameObject item, string target, float wait)
	{
		Engine.Drag (item.transform.position, At (target));
		Engine.Seconds (wait);
		Assert.False (item.activeSelf);
	}

	[Fact]
	public void PrepItemsGoIntoTheBowlInTurnThenTheCuttingBoardCutsEachAndTheLastShowsNext ()
	{
		Props ("next", "Tray", "Scene2Item1", "Pointer", "item7", "SPARKLE (2)", "Fireworks", "saltParticle", "tk2dCamera", "Burst (7)", "Sc2next");
		Box ("rect", 0, -3);
		Box ("rect2", 0, -1.5f);
		Get<tk2dButton> ("Sc2next").enabled = false;
		// Scene2Item1Rect is a draggable box under Scene2Item1; holding it over rect2 drives the
		// cutting.
		Box ("Scene2Item1Rect", 0, 0, GameObject.Find ("Scene2Item1").transform).AddComponent<Drag> ();
		for (int i = 0; i < 6; i++)
			Prop ("bowlitem" + i).GetComponent<MeshRenderer> ().enabled = false;
		GameObject[] items = Items (6);
		// Each item has an inactive drop child. Item 0's drop is checked to be shown once it
		// reaches the bowl.
		foreach (GameObject item in items)
			Prop ("drop", 0, 0, item.transform).SetActive (false);
		game.AddComponent<AudioSource> ();
		scene1Script scene = game.AddComponent<scene1Script> ();
		scene.items = items;
		// Seven items to cut, all at (10, -1.5).
		scene.ItemsToCut = new GameObject[7];
		for (int i = 0; i < 7; i++)
			scene.ItemsToCut[i] = Prop ("cut" + i, 10, -1.5f);
		Engine.Frame ();
		// The first frame sets isSceneThree, and nextBtn clears it.
		Assert.True (GameManager.Instance.isSceneThree);
		// The items must go in order, with the waits each needs: 1.1 s for item 0, 5.1 s for item
		// 1, which becomes milk_06 2, 0.3 s for each of items 2 to 4, and 5.1 s for item 5.
		DropInto (items[0], "rect", 1.1f);
		Assert.True (items[0].transform.GetChild (0).gameObject.activeSelf);
		Assert.True (Get<MeshRenderer> ("bowlitem0").enabled);
		DropInto (items[1], "rect", 5.1f);
		Assert.Equal ("milk_06 2", items[1].GetComponent<tk2dSprite> ().spriteName);
		Assert.True (Get<MeshRenderer> ("bowlitem1").enabled);
		for (int i = 2; i <= 4; i++)
		{
			DropInto (items[i], "rect", 0.3f);
			Assert.True (Get<MeshRenderer> ("bowlitem" + i).enabled);
		}
		DropInto (items[5], "rect", 5.1f);

		scene.nextBtn (13);
		Assert.False (GameManager.Instance.isSceneThree);
		// 2.5 seconds after nextBtn the camera has panned to x 22.42.
		Engine.Seconds (2.5f);
		Assert.Equal (22.42f, At ("tk2dCamera").x, 3);
		// Scene2Item1Rect is held over rect2. After six seconds the first cut item shows
		// chickencut (13) and sits at x 18.91, with Sc2next still off.
		Engine.MoveMouse (At ("Scene2Item1Rect"));
		Engine.mouseButton = true;
		Engine.Frame ();
		Engine.MoveMouse (At ("rect2"));
		Engine.Seconds (6);
		Assert.Equal ("chickencut (13)", scene.ItemsToCut[0].GetComponent<tk2dSprite> ().spriteName);
		Assert.Equal (18.91f, scene.ItemsToCut[0].transform.localPosition.x, 3);
		Assert.False (Get<tk2dButton> ("Sc2next").enabled);
		// Thirty more seconds finish the cutting: the last two items show garliccut (3) and
		// oioncut (5), Scene2Item1 is hidden and Sc2next is on.
		Engine.Seconds (30);
		Assert.Equal ("garliccut (3)", scene.ItemsToCut[5].GetComponent<tk2dSprite> ().spriteName);
		Assert.Equal ("oioncut (5)", scene.ItemsToCut[6].GetComponent<tk2dSprite> ().spriteName);
		Assert.False (Get<MeshRenderer> ("Scene2Item1").enabled);
		Assert.True (Get<tk2dButton> ("Sc2next").enabled);

		scene.backBtn (21);
		Engine.Frame ();
		Assert.Equal (2, Application.loadedLevel);
	}

	/// <summary>
	/// Builds the props shared by the bowl scenes: a bowl box at (0, -3), count hidden bowlItem
	/// renderers and count items.
	/// </summary>
	GameObject[] BowlScene (int count)
	{
		Props ("next", "Pointer", "saltpeppersound (1)", "s1", "s2", "SPARKLE (2)", "Complection_Par1", "Complection_Par2", "Complection_Par3",
			"saltParticle", "recipeCardMenu", "On", "cheeseObj", "Item11", "plate", "1 (3)", "1 (4)", "1 (5)1", "4", "5");
		Box ("bowl", 0, -3);
		for (int i = 0; i < count; i++)
			Prop ("bowlItem" + i).GetComponent<MeshRenderer> ().enabled = false;
		game.AddComponent<AudioSource> ();
		return Items (count);
	}

	[Fact]
	public void CheeseBowlTakesItemZeroThenTheCheeseAndTheRecipeCardPausesDrops ()
	{
		GameObject[] items = BowlScene (2);
		scene2Script scene = game.AddComponent<scene2Script> ();
		scene.items = items;
		scene.diag = Prop ("diag");
		Engine.Frame ();
		// The first frame shows one interstitial.
		Assert.Equal (1, InterstitialAd.shown);
		scene.disablePointer ();
		Assert.False (Get<SpriteRenderer> ("Pointer").enabled);
		DropInto (items[0], "bowl", 1.4f);
		Assert.True (Get<MeshRenderer> ("bowlItem0").enabled);
		// Once item 0 is in, item 1 moves to the local position (26.77, -0.5138059, 0).
		Assert.Equal (new Vector3 (26.77f, -0.5138059f, 0), items[1].transform.localPosition);

		// itemClick (3) puts cheese3 on both bowlItem0 and cheeseObj and closes diag.
		scene.itemClick (3);
		Assert.Equal ("cheese3", Get<tk2dSprite> ("bowlItem0").spriteName);
		Assert.Equal ("cheese3", Get<tk2dSprite> ("cheeseObj").spriteName);
		Assert.False (scene.diag.activeSelf);
		// While the recipe card is open, a drop is not taken and item 1 keeps its collider. After
		// crossBtn, the card reaches y -30 within 0.2 s, and the same drop turns the collider off.
		scene.recipeBtn (0);
		Engine.Drag (items[1].transform.position, At ("bowl"));
		Assert.True (items[1].GetComponent<BoxCollider> ().enabled);
		scene.crossBtn (0);
		Engine.Seconds (0.2f);
		Assert.Equal (-30f, GameObject.Find ("recipeCardMenu").transform.localPosition.y, 3);
		Engine.Drag (items[1].transform.position, At ("bowl"));
		Assert.False (items[1].GetComponent<BoxCollider> ().enabled);

		scene.nextBtn (0);
		Engine.Frame ();
		Assert.Equal (5, Application.loadedLevel);
		Assert.Equal (1, AppLovin.interstitialsShown);
	}

	[Theory]
	[InlineData (1, 6)]
	[InlineData (2, 7)]
	public void BowlStepsTakeItemsInTurnAndTwoAndFourWaitForTheirTool (int flavour, int backLevel)
	{
		GameManager.Instance.selectedFlavour = flavour;
		GameObject[] items = BowlScene (5);
		scene4Script scene = game.AddComponent<scene4Script> ();
		scene.items = items;
		scene.burning = Prop ("burning");
		scene.burning.SetActive (false);
		Engine.Frame ();
		// onbtn turns on burning.
		scene.onbtn ();
		Assert.True (scene.burning.activeSelf);
		scene.disablePointer ();
		Assert.False (Get<SpriteRenderer> ("Pointer").enabled);
		DropInto (items[0], "bowl", 0.4f);
		DropInto (items[1], "bowl", 1.4f);
		Assert.True (Get<MeshRenderer> ("bowlItem1").enabled);
		// Item 2 is not dragged. It waits at (26.77, 1.75, 0) until activateTool takes it, which
		// must happen within 1.1 s.
		Assert.Equal (new Vector3 (26.77f, 1.75f, 0), items[2].transform.localPosition);
		scene.activateTool ();
		Engine.Seconds (1.1f);
		Assert.False (items[2].activeSelf);
		// The helper 1 (3) has come in to x 26.6, and it is destroyed once item 3 is in the bowl.
		Assert.Equal (26.6f, At ("1 (3)").x, 3);
		DropInto (items[3], "bowl", 1.4f);
		Assert.Null (GameObject.Find ("1 (3)"));
		// The second activateTool takes item 4 within a single frame.
		scene.activateTool ();
		Engine.Frame ();
		Assert.False (items[4].activeSelf);

		scene.backBtn (0);
		Engine.Frame ();
		Assert.Equal (backLevel, Application.loadedLevel);
		scene.nextBtn (0);
		Engine.Frame ();
		Assert.Equal (8, Application.loadedLevel);
		Assert.Equal (1, AppLovin.interstitialsShown);
	}

	[Fact]
	public void LongerBowlStepsSlideThePlateAndHelpersIn ()
	{
		GameObject[] items = BowlScene (10);
		scene5Script scene = game.AddComponent<scene5Script> ();
		scene.items = items;
		scene.burning = Prop ("burning");
		Engine.Frame ();
		scene.onbtn ();
		scene.disablePointer ();
		Assert.False (Get<SpriteRenderer> ("Pointer").enabled);
		DropInto (items[0], "bowl", 0.4f);
		// Dropping item 0 starts both its own animator and bowlItem0's.
		Assert.True (Get<tk2dSpriteAnimator> ("bowlItem0").Playing);
		Assert.True (items[0].GetComponent<tk2dSpriteAnimator> ().Playing);
		// Ten items in all. Items 4 and 6 wait for activateTool and the others are dropped in
		// turn. Along the way, plate is destroyed and the helpers 1 (4) and 1 (5)1 slide in to x
		// 26.6 and 26.69.
		for (int i = 1; i <= 8; i++)
			if (i == 4 || i == 6)
			{
				Assert.Equal (new Vector3 (26.77f, 1.75f, 0), items[i].transform.localPosition);
				scene.activateTool ();
				Engine.Seconds (1.1f);
			}
			else
				DropInto (items[i], "bowl", 1.4f);
		Assert.Equal (26.6f, At ("1 (4)").x, 3);
		Assert.Null (GameObject.Find ("plate"));
		Assert.Equal (26.69f, At ("1 (5)1").x, 3);
		// The last item, 9, is taken by activateTool within a frame.
		scene.activateTool ();
		Engine.Frame ();
		Assert.False (items[9].activeSelf);

		// backBtn (52) stores 52 as SelectedScene and loads level 5.
		scene.backBtn (52);
		Engine.Frame ();
		Assert.Equal (52, GameManager.Instance.SelectedScene);
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void BowlFillingSnapsItemsOneAndTwoAndFlavourTwoSkipsThreeAndFour ()
	{
		GameManager.Instance.selectedFlavour = 2;
		GameObject[] items = BowlScene (8);
		scene6Script scene = game.AddComponent<scene6Script> ();
		scene.items = items;
		Engine.Frame ();
		// With flavour 2, the first frame destroys the props 4 and 5.
		Assert.Null (GameObject.Find ("4"));
		Assert.Null (GameObject.Find ("5"));
		scene.disablePointer ();
		Assert.False (Get<SpriteRenderer> ("Pointer").enabled);
		DropInto (items[0], "bowl", 0.4f);
		// Item 1 is not deactivated when dropped. It shows ingredients_30 and moves to local x
		// 28.21686, and item 2 can only be dropped after a 2.1 s wait.
		Engine.Drag (items[1].transform.position, At ("bowl"));
		Assert.Equal ("ingredients_30", items[1].GetComponent<tk2dSprite> ().spriteName);
		Assert.Equal (28.21686f, items[1].transform.localPosition.x, 3);
		Engine.Seconds (2.1f);
		DropInto (items[2], "bowl", 2.1f);
		Assert.Equal ("ingredients_06", items[2].GetComponent<tk2dSprite> ().spriteName);
		// Items 3 and 4 have no Drag and stay active, so flavour 2 goes straight on to item 5.
		Assert.True (items[3].activeSelf && items[4].activeSelf);
		Assert.Null (items[3].GetComponent<Drag> ());
		DropInto (items[5], "bowl", 1.4f);
		Assert.True (Get<MeshRenderer> ("bowlItem5").enabled);
		// Item 6 waits at (26.77, 1.75, 0) for activateTool before item 7 can be dropped.
		Assert.Equal (new Vector3 (26.77f, 1.75f, 0), items[6].transform.localPosition);
		scene.activateTool ();
		Engine.Frame ();
		DropInto (items[7], "bowl", 2.1f);
	}

	/// <summary>
	/// Builds the makingScriptTwo scene for the given SelectedScene: eleven ItemSc2 props, hidden
	/// bowlitem0 to bowlitem10, twelve items and an inactive pour child under items 9 and 10. It
	/// then runs the first frame.
	/// </summary>
	GameObject[] IngredientScene (int selectedScene)
	{
		GameManager.Instance.SelectedScene = selectedScene;
		Props ("next", "Pointer", "SPARKLE (2)", "Fireworks", "saltParticle", "tk2dCamera");
		for (int i = 1; i <= 11; i++)
			Prop ("ItemSc2" + i);
		for (int i = 0; i <= 10; i++)
			Prop ("bowlitem" + i).GetComponent<MeshRenderer> ().enabled = false;
		Box ("rect", 0, -3);
		GameObject[] items = Items (12);
		Prop ("pour", 0, 0, items[9].transform).SetActive (false);
		Prop ("pour", 0, 0, items[10].transform).SetActive (false);
		game.AddComponent<AudioSource> ();
		game.AddComponent<makingScriptTwo> ().items = items;
		Engine.Frame ();
		return items;
	}

	[Fact]
	public void IngredientsGoOntoTheRectInTurnAndItemSevenBringsTheSecondTools ()
	{
		GameObject[] items = IngredientScene (0);
		Assert.Equal (1, InterstitialAd.shown);
		// Two seconds in, ItemSc21 has slid to x -9.44.
		Engine.Seconds (2);
		Assert.Equal (-9.44f, GameObject.Find ("ItemSc21").transform.localPosition.x, 3);
		// Items 0 to 8 go onto rect in order, and each shows its bowlitem.
		for (int i = 0; i <= 8; i++)
		{
			DropInto (items[i], "rect", 0.4f);
			Assert.True (Get<MeshRenderer> ("bowlitem" + i).enabled);
		}
		Engine.Seconds (1);
		// One second later ItemSc28 is at x -9.420584.
		Assert.Equal (-9.420584f, GameObject.Find ("ItemSc28").transform.localPosition.x, 3);
		// Item 9 is not deactivated by the drop. It shows ingre_32 and its pour child, and the
		// test waits three seconds before item 10.
		Engine.Drag (items[9].transform.position, At ("rect"));
		Assert.Equal ("ingre_32", items[9].GetComponent<tk2dSprite> ().spriteName);
		Assert.True (items[9].transform.GetChild (0).gameObject.activeSelf);
		Engine.Seconds (3);
		DropInto (items[10], "rect", 3.1f);
		Assert.Equal ("ingre_09", items[10].GetComponent<tk2dSprite> ().spriteName);
		// After item 10 has gone in as ingre_09, item 11 slides to x -5.16 within a second.
		Engine.Seconds (1);
		Assert.Equal (-5.16f, items[11].transform.localPosition.x, 3);
	}

	[Theory]
	[InlineData (52, 12.9f, 0)]
	[InlineData (61, 22.5f, 0)]
	[InlineData (62, 0f, 5)]
	public void IngredientScenePansOrLeavesBySelectedScene (int selected, float cameraX, int level)
	{
		IngredientScene (selected);
		Engine.Seconds (1.2f);
		if (level == 0)
			Assert.Equal (cameraX, At ("tk2dCamera").x, 3);
		Assert.Equal (level, Application.loadedLevel);
	}

	[Fact]
	public void FillingTakesThreeSpoonDipsThenFiveDumplingsIntoTheWater ()
	{
		Props ("next1", "Pointer", "bowlitemm0", "Plate (1)", "Plate (2)", "Burst (6)", "SPARKLE (2)", "MakingItemssC2", "BOWLITEMSMIX", "water");
		Box ("rectBowl", -4, 3);
		Box ("Plate", 4, 0);
		// waterRect is a box under Machine; the dumplings are dropped on it.
		Box ("waterRect", 0, -2, Prop ("Machine", 20, 0).transform).GetComponent<BoxCollider> ().size = new Vector3 (1, 1, 2);
		// DumplingPieace sits under Hand&Dumplings, which starts at x -20 and slides in once the
		// three dips are done.
		Box ("DumplingPieace", 0, 3, Prop ("Hand&Dumplings", -20, 0).transform).AddComponent<Drag> ();
		for (int i = 1; i <= 5; i++)
			Prop ("DumplingPieace" + i).GetComponent<MeshRenderer> ().enabled = false;
		GameObject spoon = Prop ("Spoon", -4, 0);
		makingScripThree scene = game.AddComponent<makingScripThree> ();
		scene.items = new[] { spoon };
		scene.hands = Prop ("hands");
		scene.hands.SetActive (false);
		// The first frame sets bowlitemm0 to mixedchick2_03 and leaves next1 off.
		Engine.Frame ();
		Assert.Equal ("mixedchick2_03", Get<tk2dSprite> ("bowlitemm0").spriteName);
		Assert.False (Get<tk2dButton> ("next1").enabled);

		for (int dip = 1; dip <= 3; dip++)
		{
			// Each dip starts at (-4, 0), so the spoon must be back there after every step. A drag
			// onto the bowl at (-4, 3) shows inbowl.
			Engine.Drag (V (-4, 0), V (-4, 3));
			Assert.Equal ("inbowl", spoon.GetComponent<tk2dSprite> ().spriteName);
			// Held on the plate for a second, then dipped again as soon as the hands are done.
			Engine.Drag (V (-4, 0), V (4, 0), 10, 50);
			// On the plate, Plate (2) appears. The hands show 1.5 s later, and 4.3 s after that
			// Plate (1) shows wrapper.
			Assert.True (Get<MeshRenderer> ("Plate (2)").enabled);
			Engine.Seconds (1.5f);
			Assert.True (scene.hands.activeSelf);
			Engine.Seconds (4.3f);
			Assert.Equal ("wrapper", Get<tk2dSprite> ("Plate (1)").spriteName);
		}
		// 3.5 s after the last dip the water is shown and Hand&Dumplings has reached x 1.319233.
		Engine.Seconds (3.5f);
		Assert.True (Get<MeshRenderer> ("water").enabled);
		Assert.Equal (1.319233f, GameObject.Find ("Hand&Dumplings").transform.localPosition.x, 3);

		for (int piece = 1; piece <= 5; piece++)
		{
			Assert.False (Get<tk2dButton> ("next1").enabled);
			// The piece is dragged from wherever it now is, so it must return after each drop.
			// Each drop shows the next of DumplingPieace1 to 5, and next1 turns on only after the
			// fifth.
			Engine.Drag (At ("DumplingPieace"), At ("waterRect"));
			Assert.True (Get<MeshRenderer> ("DumplingPieace" + piece).enabled);
			Engine.Seconds (1.1f);
		}
		Assert.True (Get<tk2dButton> ("next1").enabled && Get<MeshRenderer> ("next1").enabled);
	}

	[Fact]
	public void FoldingTakesThreeDragsForEachOfFourDumplings ()
	{
		Props ("Pointer", "Complection_Par1", "next", "welldone (1)");
		Box ("col1", 0, 3);
		Box ("col2", 3, -3);
		Box ("col3", 5, 0);
		foreach (string step in new[] { "2", "3" })
		{
			// The fold boxes step2 at (-3, -3) and step3 at (-2, 0) sit under props 2 and 3. They
			// start hidden with their colliders off, so each fold has to be turned on by the step
			// before it.
			GameObject fold = Box ("step" + step, step == "2" ? -3 : -2, step == "2" ? -3 : 0, Prop (step).transform);
			fold.AddComponent<Drag> ();
			fold.GetComponent<BoxCollider> ().enabled = fold.GetComponent<MeshRenderer> ().enabled = false;
		}
		GameObject done = Prop ("4");
		// Four hidden slots under 4, one for each finished dumpling.
		for (int i = 0; i < 4; i++)
			Prop ("done" + i, 0, 0, done.transform).GetComponent<MeshRenderer> ().enabled = false;
		Get<tk2dButton> ("next").enabled = false;
		makingScriptFour scene = game.AddComponent<makingScriptFour> ();
		// Four dumplings at x -5, 1.5 apart down from y 3.
		scene.items = Enumerable.Range (0, 4).Select (i => Prop ("dumpling" + i, -5, 3 - 1.5f * i)).ToArray ();
		scene.help = new[] { Prop ("help0"), Prop ("help1"), Prop ("help2") };
		Engine.Frame ();

		for (int i = 0; i < 4; i++)
		{
			// Each dumpling takes three drags. Onto col1 hides it and shows help1. step2 onto col2
			// shows help2. step3 onto col3 shows done slot i. next turns on only after the fourth
			// dumpling.
			Engine.Drag (scene.items[i].transform.position, At ("col1"));
			Assert.False (scene.items[i].activeSelf);
			Assert.True (scene.help[1].activeSelf);
			Engine.Drag (At ("step2"), At ("col2"));
			Assert.True (scene.help[2].activeSelf);
			Assert.False (done.transform.GetChild (i).GetComponent<MeshRenderer> ().enabled);
			Engine.Drag (At ("step3"), At ("col3"));
			Assert.True (done.transform.GetChild (i).GetComponent<MeshRenderer> ().enabled);
			Assert.Equal (i == 3, Get<tk2dButton> ("next").enabled);
		}
		// After the last fold, Pointer is destroyed and welldone (1) plays.
		Assert.Null (GameObject.Find ("Pointer"));
		Assert.True (Get<AudioSource> ("welldone (1)").isPlaying);
	}
}
