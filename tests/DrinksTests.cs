using UnityEngine;
using Xunit;

public class DrinksTests : Host
{
	[Fact]
	public void LemonsDraggedOntoTheBasketAreCountedAndTheLastSlidesNextIn ()
	{
		GameObject lemons = new GameObject ("Lemons");
		for (int i = 0; i < 3; i++)
			Box ("lemon" + i, -4, 2 - 2 * i, lemons.transform).AddComponent<Drag> ();
		GameObject basket = Box ("basket", 3, 0);
		for (int i = 0; i < 3; i++)
			Prop ("basket" + i, 0, 0, basket.transform).GetComponent<MeshRenderer> ().enabled = false;
		Props ("Pointer", "Positiveplus", "Completion Sound", "text", "next", "Character");
		GameObject option = Prop ("option1");
		option.SetActive (false);
		scene1 scene = game.AddComponent<scene1> ();
		scene.option = new[] { option };
		Engine.Frame ();
		Assert.True (option.activeSelf);

		Engine.Drag (V (-4, 0), V (0, -3));
		Assert.False (basket.transform.GetChild (0).GetComponent<MeshRenderer> ().enabled);
		Assert.Equal (V (-4, 0), At ("lemon1"));

		for (int i = 0; i < 3; i++)
		{
			Engine.Drag (V (-4, 2 - 2 * i), V (3, 0));
			Assert.False (lemons.transform.GetChild (i).GetComponent<MeshRenderer> ().enabled);
			Assert.True (basket.transform.GetChild (i).GetComponent<MeshRenderer> ().enabled);
			Assert.Equal (i == 2, Get<AudioSource> ("Completion Sound").isPlaying);
			Engine.Seconds (1);
		}
		Engine.Seconds (2);
		Assert.Equal (2.63f, GameObject.Find ("next").transform.localPosition.x, 3);
		Assert.Equal ("dialogue_14", Get<tk2dSprite> ("text").spriteName);
		Assert.Equal (1, AppLovin.interstitialsShown);
	}
}
