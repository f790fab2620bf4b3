/*
 * Runs a drop-the-lemons step. Start shows the option matching GameManager.Instance.selectedOp,
 * loops the hint pointer and may show an ad, and Update scans every child of Lemons each frame for
 * one whose collider meets the basket's. A hit counts the lemon, hides and parks it, lights the
 * basket child at the same count, and locks detection for 1 s through reset. When the count shows
 * every lemon is in, the finishing sound, dialogue and next button run.
 */
using UnityEngine;
using System.Collections;

public class scene1 : MonoBehaviour {
	public GameObject[] lemons;
	private bool isCollide = false;
	public GameObject[] option;
	/// <summary>
	/// Starts at -1 so the first drop makes it 0; with 5 lemons the fifth drop makes it 4, which
	/// equals childCount - 1 and ends the step.
	/// </summary>
	private int count = -1;
	// Use this for initialization
	void Start ()
	{
		// selectedOp is 1-based, so option 1 is element 0.
		option [GameManager.Instance.selectedOp - 1].SetActive (true);
		blinking (GameObject.Find ("Pointer"));
		StartCoroutine(GameManager.Instance.showDialgue(1.99f));
		if(!PlayerPrefsX.GetBool ("UNLOCK_REMOVEADS"))
			adsManager.Instance.showAppLovin();
	}
	
	// Update is called once per frame
	void Update ()
	{
		for (int i = 0; i < GameObject.Find ("Lemons").gameObject.transform.childCount; i++) {
			if(GameObject.Find ("Lemons").gameObject.transform.GetChild(i) != null)
			{
				if(!isCollide)
				{
					if(GameObject.Find ("Lemons").gameObject.transform.GetChild(i).GetComponent<BoxCollider>().bounds.Intersects(GameObject.Find ("basket").GetComponent<BoxCollider>().bounds))
					{
						GameObject.Find ("Pointer").GetComponent<MeshRenderer>().enabled = false;
						if(isCollide == false)
						{
							isCollide = true;
							count++;
						}
						GameObject.Find ("Positiveplus").GetComponent<AudioSource> ().Play();
						StartCoroutine(reset ());
						GameObject.Find ("Lemons").gameObject.transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
						// Dropped lemons stay children of Lemons, so childCount and the finish
						// test below stay constant.
						GameObject.Find ("Lemons").gameObject.transform.GetChild(i).transform.localPosition = new Vector3(100f, 100f, 100f);
						Destroy(GameObject.Find ("Lemons").gameObject.transform.GetChild(i).GetComponent<Drag>());
						GameObject.Find ("Lemons").gameObject.transform.GetChild(i).GetComponent<MeshRenderer>().enabled = false;
						GameObject.Find ("basket").gameObject.transform.GetChild(count).GetComponent<MeshRenderer>().enabled = true;
						Debug.Log("count" + count);
						if(count == GameObject.Find ("Lemons").gameObject.transform.childCount - 1)
						{
							GameObject.Find ("Completion Sound").GetComponent<AudioSource> ().Play();
							GameObject.Find ("Pointer").GetComponent<MeshRenderer>().enabled = false;
							GameObject.Find ("text").GetComponent<tk2dSprite>().SetSprite("dialogue_14");
							StartCoroutine(GameManager.Instance.showDialgue(1.99f));
							// iTween calls appearButtons on this object once the next button
							// lands.
							iTween.MoveTo(GameObject.Find ("next"), iTween.Hash("x", 2.63f, "time", 2f, "islocal", true, "easeType", iTween.EaseType.spring, "onComplete", "appearButtons", "oncompletetarget", transform.gameObject));
						}
					}
				}
			}		
		}
	}
	void blinking (GameObject obj1)
	{	
		iTween.MoveTo (obj1, iTween.Hash ("x", 0.524581f, "y", -2.815492f, "islocal", true, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 2f, "onComplete", string.Empty, "oncompletetarget", transform.gameObject));
	}
	/// <summary>
	/// Re-arms detection after 1 s, so at most one lemon is counted per second.
	/// </summary>
	IEnumerator reset()
	{
		yield return new WaitForSeconds (1f);
		isCollide = false;
	}
	
	// Button for back
	public void backBtn () {
		Application.LoadLevel (2);							// Loading Scene select scene
	}


	public void nextBtn() {
		Application.LoadLevel (4);
	}
}
