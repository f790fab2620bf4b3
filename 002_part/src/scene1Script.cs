/*
 * Runs a drag-and-drop step sequence. Each object in items in turn is made draggable and pulsing,
 * a looping pointer hint shows where to drag it, and Update waits for its collider to meet the
 * "rect" collider. A hit stops dragging and places the object; updateNextTool then advances count,
 * either after a delay or when a bowl animation ends. A second loop counts overlaps of
 * "Scene2Item1Rect" with "rect2" and swaps cut-stage sprites until TotalItemPieces is reached. It
 * then slides in the next entry of ItemsToCut, and iTween calls reset when that slide ends. The
 * shared isCollide flag gates both loops, so each overlap is handled once until a coroutine, reset
 * or nextBtn clears it.
 */
using UnityEngine;
using System.Collections;

public class scene1Script : MonoBehaviour
{

	AudioSource thisAudio;
	public GameObject[] items;
	/// <summary>
	/// Index into items of the object being dragged; only updateNextTool advances it and nextBtn
	/// sets it.
	/// </summary>
	private int count = 0;
	/// <summary>
	/// Set on each detected overlap so Update skips further checks; cleared by enableKnife, reset,
	/// nextBtn and updateNextTool (except when count becomes 6).
	/// </summary>
	private bool isCollide=false;
	public GameObject[] ItemsToCut;
	/// <summary>
	/// Overlaps counted for the cut item in progress; reset to zero by reset.
	/// </summary>
	private int CuttingCount;
	/// <summary>
	/// Index into ItemsToCut whose sprite is swapped, set by ItemStr and nextBtn.
	/// </summary>
	private int arrItem = 0;
	/// <summary>
	/// Overlap count that finishes the current cut item; ItemStr replaces it per item.
	/// </summary>
	private int TotalItemPieces = 7;
	private float cameraXvalue;
	private string cuttingItemStr;
	/// <summary>
	/// Number of the cut item in progress, starting at 1; ItemsToCut[Temp] slides in next while
	/// ItemsToCut[Temp - 1] slides out.
	/// </summary>
	private int Temp=1;
	/// <summary>
	/// Stays 10 until ItemStr(7) sets it to 11, which is the only way the finishing branch in
	/// Update shows "Sc2next".
	/// </summary>
	private int finalItem = 10;
	private string strName;


	// Use this for initialization
	void Start ()
	{

		thisAudio = GetComponent<AudioSource> ();


		// The first item is armed before anything else so it can be picked up as soon as the scene
		// opens.
		addDrag (items [count]);
		blinking (items [count]);

		Debug.Log ("GameManager.Instance.strName" + GameManager.Instance.isSceneThree);
		Debug.Log ("GameManager.Instance.dupming name" + GameManager.Instance.SelectedDumpling);

		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("next").GetComponent<MeshRenderer> ().enabled = false;

		GameManager.Instance.isComeFromGameplay = true;

		// Tray and Scene2Item1 slide in on staggered delays, 0.9 s and 1.3 s.
		iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash ("x", 9.873627f, "islocal", true, "easeType", iTween.EaseType.easeInOutQuart, "time", 1f, "delay", 0.9f));
		iTween.MoveTo (GameObject.Find ("Scene2Item1"), iTween.Hash ("x", 5.408027f, "islocal", true, "easeType", iTween.EaseType.easeInCirc, "time", 1f, "delay", 1.3f));

		showPointer (count);

		// SceneFunc pans the camera for GameManager.Instance.SelectedScene and sets isSceneThree,
		// which the drag check below requires.
		SceneFunc ();

	}

	// Update is called once per frame
	void Update ()
	{
		// Each fresh overlap counts once; counting resumes only when enableKnife clears isCollide
		// 0.4 s later, or reset does so after the item is done.
		if (!isCollide) {
			if (GameObject.Find ("Scene2Item1Rect").GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find ("rect2").GetComponent<BoxCollider> ().bounds)) {
				CuttingCount++;
				isCollide = true;
				GameObject.Find ("Pointer").GetComponent<MeshRenderer> ().enabled = false;

				// With TotalItemPieces 7, overlaps 1 to 6 show sprite stages 1 to 6 and the
				// seventh overlap ends the item.
				if (CuttingCount >= TotalItemPieces) {

					isCollide = true;

					Debug.Log ("inside onion1");
					// True only after ItemStr(7) raised finalItem to 11.
					if (finalItem > 10) {
						Debug.Log ("inside onion");
						GameObject.Find ("Scene2Item1").GetComponent<MeshRenderer> ().enabled = false;
						GameObject.Find ("Sc2next").GetComponent<tk2dButton> ().enabled = true;
						GameObject.Find ("Sc2next").GetComponent<MeshRenderer> ().enabled = true;
					}
					// Keeps Temp inside ItemsToCut; once Temp reaches the array length, nothing
					// slides in and reset is not called, so isCollide stays set.
					if (Temp < ItemsToCut.Length) {
						// The onComplete target makes iTween call reset here when the bounce-in
						// ends, loading the next item's settings.
						iTween.MoveTo (ItemsToCut [Temp], iTween.Hash ("y", 1f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 1f, "onComplete", "reset", "oncompletetarget", this.gameObject));
						iTween.MoveTo (ItemsToCut [Temp - 1], iTween.Hash ("x", 18.91f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.2f));

					}


				
				} else {
					// The sprite name is built as prefix + count + ")", for example "carrotcut ("
					// + 3 + ")" gives "carrotcut (3)".
					StartCoroutine (enableKnife ());
					ItemsToCut [arrItem].GetComponent<tk2dSprite> ().SetSprite (cuttingItemStr + CuttingCount + ")");
				}
			}
		}

			
	


		// Drag check runs only while isSceneThree is true; SceneFunc clears it for scene 13 so
		// only the cutting loop is live.
		if (!isCollide && GameManager.Instance.isSceneThree) {
			if (items [count].GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find ("rect").GetComponent<BoxCollider> ().bounds)) {
				disablePointer ();
				iTween.Stop (items [count]);
				isCollide = true;

				removeDrag (items [count]);
				items [count].GetComponent<MeshRenderer> ().sortingOrder = 50;

				// Each count has its own placement: item 0 plays a bowl animation whose end
				// advances; items 1 and 5 advance after 5 s and 4 s, items 2 to 4 after 0.2 s.
				// Count 6 has no branch.
				if (count == 0) {
					items [count].transform.localPosition = new Vector3 (-4.942741f, 2.408687f, 0f);
					startAnimation (GameObject.Find ("bowlitem" + count));
					items[count].transform.rotation=Quaternion.Euler(new Vector3(0,0,28));
					items [count].transform.GetChild (0).gameObject.SetActive (true);

				}

				if (count == 1) {
					items [count].transform.localPosition = new Vector3 (-7.450304f, 3.582437f, 0f);
					items [count].GetComponent<tk2dSprite> ().SetSprite ("milk_06 2");
					StartCoroutine (updateNextTool (5f));


					// The bowl visual for item 1 appears at 4 s, one second before updateNextTool
					// hides the item at 5 s.
					StartCoroutine (bowlMaterials (GameObject.Find ("bowlitem" + count), 4f));
					items [count].transform.GetChild (0).gameObject.SetActive (true);
				}

				if (count == 2 || count == 3 || count == 4) {
					StartCoroutine (updateNextTool (0.2f));
					StartCoroutine (bowlMaterials (GameObject.Find ("bowlitem" + count), 0.2f));
				}

				if (count == 5) {
					items [count].transform.localPosition = new Vector3 (-7.202732f, 3.322659f, 0f);
					items [count].transform.GetChild (0).gameObject.SetActive (true);
					StartCoroutine (updateNextTool (4f));
				}



			}
		}

	}

	/// <summary>
	/// Runs when the next cut item finishes sliding in: it plays effects, zeroes CuttingCount,
	/// reopens the cut check and advances Temp. ItemStr then loads that item's sprite prefix, piece
	/// count and arrItem.
	/// </summary>
	void reset ()
	{
		

		GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Burst (7)").GetComponent<ParticleSystem> ().Play ();
		CuttingCount = 0;
		isCollide = false;
		Temp++;
		Debug.Log ("temp value" + Temp);
		ItemStr (Temp);
	}

	/// <summary>
	/// Assigning AnimationCompleted replaces any earlier handler, so only onAnimationCompleted runs
	/// when this clip ends.
	/// </summary>
	void startAnimation (GameObject obj)
	{

		obj.GetComponent<MeshRenderer> ().enabled = true;
		obj.GetComponent<tk2dSpriteAnimator> ().Play ();
		obj.GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = onAnimationCompleted;
	}

	/// <summary>
	/// After 0.4 s, reopens overlap counting and nudges the cut item 0.01 to the right in local x.
	/// </summary>
	IEnumerator enableKnife ()
	{
		yield return new WaitForSeconds (0.4f);
		isCollide = false;
		ItemsToCut [arrItem].transform.localPosition = new Vector3 (ItemsToCut [arrItem].transform.localPosition.x + 0.01f, ItemsToCut [arrItem].transform.localPosition.y, 0f);

	}

	void onAnimationCompleted (tk2dSpriteAnimator obj1, tk2dSpriteAnimationClip obj2)
	{

		// Advances to the next item with no extra wait once the bowl animation ends.
		StartCoroutine (updateNextTool (0f));

	}

	/// <summary>
	/// Hides the finished item and readies the next one. On the last item count stays put, so the
	/// sequence ends there.
	/// </summary>
	IEnumerator updateNextTool (float delay)
	{
		
		yield return new WaitForSeconds (delay);
		items [count].SetActive (false);
		StartCoroutine (emitSpark ());
		if (count < items.Length - 1) {
			count++;
			Debug.Log ("count" + count);

			addDrag (items [count]);
			blinking (items [count]);
			//to spwan pointer

			showPointer (count);
			// When count becomes 6, isCollide stays set, so neither check in Update runs; the item
			// is tweened to local x -5.73 instead.
			if (count != 6) {
				isCollide = false;
			} else {
				iTween.MoveTo (items [count], iTween.Hash ("x", -5.73f, "islocal", true));
			}
		}
		GameObject.Find ("saltParticle").GetComponent<ParticleSystemRenderer> ().sortingOrder = -20;

	}

	/// <summary>
	/// Adds a new Drag component on each call and recentres the item's BoxCollider.
	/// </summary>
	void addDrag (GameObject obj)
	{
		obj.AddComponent<Drag> ();
		obj.GetComponent<BoxCollider> ().center = new Vector3 (0, 0, 0);
	}

	/// <summary>
	/// Destroys both Drag and the collider, so the item can't be dragged or detected again.
	/// </summary>
	void removeDrag (GameObject obj)
	{
		Destroy (obj.GetComponent<Drag> ());
		Destroy (obj.GetComponent<BoxCollider> ());
	}


	/// <summary>
	/// Pulses between the current scale and 1.1 every 0.4 s until Update's iTween.Stop on a hit.
	/// </summary>
	void blinking (GameObject obj1)
	{
		iTween.ScaleTo (obj1, iTween.Hash ("x", 1.1f, "y", 1.1f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 0.4f));
	}

	/// <summary>
	/// Reads count when the wait ends, not when started: for item 1 the 4 s wait ends before
	/// updateNextTool increments at 5 s, giving sorting order 11, above earlier items.
	/// </summary>
	IEnumerator bowlMaterials (GameObject obj, float delay)
	{
		yield return new WaitForSeconds (delay);
		obj.GetComponent<MeshRenderer> ().enabled = true;
		obj.GetComponent<MeshRenderer> ().sortingOrder = count + 10;

	}

	/// <summary>
	/// Stores k; 21 loads build index 2 and any other value loads 3.
	/// </summary>
	public void backBtn (int k)
	{
		thisAudio.Play ();
		GameManager.Instance.SelectedScene = k;
		if (GameManager.Instance.SelectedScene == 21) {
			Application.LoadLevel (2);
		} else {
			Application.LoadLevel (3);
		}
	}

	/// <summary>
	/// For 13 the cutting loop restarts in this scene instead of loading one. SelectedDumpling 1
	/// starts at the second cut item (Temp 2); any other value starts at the first. Other k values
	/// load build index 3.
	/// </summary>
	public void nextBtn (int k)
	{
		thisAudio.Play ();
		GameManager.Instance.SelectedScene = k;



		if (GameManager.Instance.SelectedScene == 13) {
			isCollide = false;

			if (GameManager.Instance.SelectedDumpling == 1) {
				count = 1;
				Temp = 2;
				arrItem = 1;
				ItemStr (2);

			} else {

				count = 0;
				Temp = 1;
				arrItem = 0;
				ItemStr (1);


			}
			// No onComplete here, so reset does not run for this first cut item; its settings come
			// from the ItemStr call above.
			iTween.MoveTo (ItemsToCut [arrItem], iTween.Hash ("y", 1f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 1f, "delay", 2f));

			SceneFunc ();
		} else {
			Application.LoadLevel (3);
		}

	}

	/// <summary>
	/// Turns the Fireworks emitter on for one second, then off.
	/// </summary>
	public IEnumerator emitSpark ()
	{
		GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Fireworks").GetComponent<EllipsoidParticleEmitter> ().emit = true;

		GameObject.Find ("Fireworks").GetComponent<ParticleRenderer> ().sortingOrder = 100;
	
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Fireworks").GetComponent<EllipsoidParticleEmitter> ().emit = false;





	}

	/// <summary>
	/// Maps 1 to 7 to ItemsToCut index no - 1, a sprite prefix and a piece count; 8 only sets
	/// isCollide, ending the cutting loop; other values change nothing.
	/// </summary>
	void ItemStr (int no)
	{
		if (no == 1) {
			arrItem = 0;
			cuttingItemStr = "chickencut (";
			TotalItemPieces = 14;

		}


		if (no == 2) {
			arrItem = 1;
			cuttingItemStr = "carrotcut (";
			TotalItemPieces = 7;
		}
		if (no == 3) {
			arrItem = 2;
			cuttingItemStr = "celerycut (";
			TotalItemPieces = 6;
		}
		if (no == 4) {
			arrItem = 3;
			cuttingItemStr = "cabagecut (";
			TotalItemPieces = 7;
		}
		if (no == 5) {
			arrItem = 4;
			cuttingItemStr = "coriandercut (";
			TotalItemPieces = 2;
		}
		if (no == 6) {
			arrItem = 5;
			cuttingItemStr = "garliccut (";
			TotalItemPieces = 4;

		}
		if (no == 7) {
			arrItem = 6;
			cuttingItemStr = "oioncut (";
			TotalItemPieces = 6;
			finalItem = 11;

		}
		if (no == 8) {
			isCollide = true;
		}

	}

	public void disablePointer ()
	{
		GameObject.Find ("Pointer").GetComponent<MeshRenderer> ().enabled = false;
	}

	/// <summary>
	/// Puts the pointer at the start point with z 10, then loops a 1.2 s linear move to the end
	/// point after a 0.4 s delay.
	/// </summary>
	public void CallPointer (float startx, float starty, float endX, float endy)
	{

		GameObject.Find ("Pointer").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("Pointer").transform.localPosition = new Vector3 (startx, starty, 10f);
		iTween.MoveTo (GameObject.Find ("Pointer"), iTween.Hash ("x", endX, "y", endy, "easeType", "linear", "time", 1.2f, "delay", 0.40f, "loopType", iTween.LoopType.loop, "onComplete", "", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Stops any running pointer tween first so loops don't stack; indices 0 to 5 share one end
	/// point, 6 has its own, and other values leave the pointer stopped.
	/// </summary>
	void  showPointer (int k)
	{
		Debug.Log ("k value" + k);
		iTween.Stop (GameObject.Find ("Pointer"));

		//chiken
		if (k == 0) {
			CallPointer (15.8885f, -2.228085f, 12.40883f, -0.9333242f);
		}
		//carrot
		else if (k == 1) {
			CallPointer (15.78734f, 0.1995911f, 12.40883f, -0.9333242f);
			
		}
		//celery
		else if (k == 2) {
			CallPointer (9.859768f, -0.8726327f, 12.40883f, -0.9333242f);	
			
		} else if (k == 3) {
			CallPointer (10.06207f, -2.470853f, 12.40883f, -0.9333242f);			
			
		} else if (k == 4) {
			CallPointer (14.12843f, -2.430392f, 12.40883f, -0.9333242f);			
			
		} else if (k == 5) {
			CallPointer (8.94939f, -0.002715111f, 12.40883f, -0.9333242f);						
			
		} else if (k == 6) {
			CallPointer (23.90786f, -0.8893555f, 20.82f, -0.8893555f);						
			
		} 

	}

	/// <summary>
	/// Pans the camera's world x over 1 s after a 0.1 s delay.
	/// </summary>
	void  sceneSwitcher (float i)
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", i, "easeType", iTween.EaseType.easeInCirc, "time", 1f, "delay", 0.1f));
	}

	/// <summary>
	/// Each scene value is tested on its own; 12 loads build index 4 at once.
	/// </summary>
	void SceneFunc ()
	{
		GameObject.Find ("item7").GetComponent<MeshRenderer> ().enabled = true;
		GameManager.Instance.isSceneThree = true;

		if (GameManager.Instance.SelectedScene == 22) { 		//m I selected oneday
			sceneSwitcher (3.3f);


		}

		if (GameManager.Instance.SelectedScene == 23) { 		//m I selected two day
			sceneSwitcher (12.9f);
		}

		if (GameManager.Instance.SelectedScene == 11) { 		//if back
			sceneSwitcher (3.3f);
			GameObject.Find ("item7").GetComponent<MeshRenderer> ().enabled = false;
		}

		if (GameManager.Instance.SelectedScene == 12) { 		//next
			Application.LoadLevel (4);
		}

		if (GameManager.Instance.SelectedScene == 13) { 		//if 1 day next

			Debug.Log ("clcked");
			showPointer (6);
			GameManager.Instance.isSceneThree = false;
			sceneSwitcher (22.42f);

		}


	}

			
}
