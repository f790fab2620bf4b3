/*
 * Shows one GameObject of items at a time: currentElement picks it, Start hides the rest, and
 * prevBtn and nextBtn step the index within bounds before displayItems reapplies visibility;
 * itemClick tilts the shown item.
 */
using UnityEngine;
using System.Collections.Generic;
public class nav : MonoBehaviour {

	private int currentElement;
	public List<GameObject> items = new List<GameObject>();


	// Use this for initialization
	void Start () {
		for (int i = 0; i < items.Count; i++) {
			if(currentElement != i)
			{
				items[i].SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void itemClick()
	{
		Debug.Log("on item click");

		// Rotates local x to -140.54 with a bouncing ease over 1 s.
		iTween.RotateTo(items[currentElement],iTween.Hash("x", -140.54f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
	}


	/// <summary>
	/// At either end the index stays clamped and the same item is redisplayed.
	/// </summary>
	public void prevBtn()
	{
		if (currentElement > 0) {
			currentElement--;
		}
		displayItems ();
	}

	public void nextBtn()
	{
		if (currentElement < items.Count - 1) {
			currentElement++;	
		}
		displayItems ();
	}
	private void displayItems()
	{
		Debug.Log("Display items");
		Debug.Log("current element" + currentElement);
		for (int i = 0; i < items.Count; i++) {
			if(currentElement != i)
			{
				items[i].SetActive(false);
			}
			else
			{
				items[i].SetActive(true);

			}		
		}
	}
}
