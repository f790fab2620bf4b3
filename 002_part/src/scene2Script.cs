/*
 * Runs a drag-into-bowl step with a cheese choice. Start arms items[0], points the hint at it and
 * shows an interstitial ad; Update then checks items[count] against the "bowl" collider. A hit on
 * item 0 disables its collider, reveals "bowlItem0" and, through updateNextTool, hides the item
 * and advances count. At count 1, the next item is tweened in by code and the drag check stays
 * off. itemClick sets the chosen cheese sprite and re-arms dragging, recipeBtn and crossBtn pause
 * and resume the check, and nextBtn loads build index 5.
 */
using UnityEngine;
using System.Collections;

public class scene2Script : MonoBehaviour {


	AudioSource thisAudio;

	public GameObject[] items;
	private int count = 0;
	/// <summary>
	/// Starts true so Update does nothing until Start finishes setup and clears it.
	/// </summary>
	private bool isCollide=true;
	public GameObject[] ItemsToCut;
	private int CuttingCount;
	private int arrItem = 0;
	private int TotalItemPieces = 7;
	private float cameraXvalue;
	private string cuttingItemStr;
	private int Temp=1;
	private int finalItem = 10;
	private string strName;
	/// <summary>
	/// Alpha built up by startMixing, raised by inc on each step.
	/// </summary>
	private float value;
	public GameObject[] selectedCheese;
	/// <summary>
	/// Dialog opened by showDiag and closed by itemClick.
	/// </summary>
	public GameObject diag;
	private int c=0;


	// Use this for initialization
	void Start ()
	{

		thisAudio = GetComponent<AudioSource> ();


		addDrag (items [count]);
		blinking (items [count]);

		Debug.Log ("GameManager.Instance.strName" + GameManager.Instance.isSceneThree);
		Debug.Log ("GameManager.Instance.dupming name" + GameManager.Instance.SelectedDumpling);

		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = false;

		GameManager.Instance.isComeFromGameplay = true;
		
		showPointer (count);
		isCollide = false;
		// The interstitial is requested and shown straight away.
		adsManager.Instance.RequestInterstitial ();

		adsManager.Instance.showAdmobIntertitial();

	}



	// Update is called once per frame
	void Update ()
	{
		
		

		// recipeBtn sets isCollide to pause this check while the recipe card is open, and crossBtn
		// clears it.
		if (!isCollide) {
			if (items [count].GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find ("bowl").GetComponent<BoxCollider> ().bounds)) {
				GameObject.Find ("Pointer").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.Stop (items [count]);
				isCollide = true;

				// Here removeDrag only disables the collider; the Drag component stays attached.
				removeDrag (items [count]);

				// Only count 0 has handling; a hit for any other count just ends that item's
				// dragging.
				if (count == 0) {
				
					StartCoroutine (updateNextTool (0.3f));
					StartCoroutine (bowlMaterials (GameObject.Find ("bowlItem" + count),0.2f));



				}
			}
		}


	}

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



	void startAnimation (GameObject obj)
	{

		obj.GetComponent<MeshRenderer> ().enabled = true;
		obj.GetComponent<tk2dSpriteAnimator> ().Play ();
		obj.GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = onAnimationCompleted;
	}

	IEnumerator enableKnife ()
	{
		yield return new WaitForSeconds (0.4f);
		isCollide = false;
		ItemsToCut [arrItem].transform.localPosition = new Vector3 (ItemsToCut [arrItem].transform.localPosition.x + 0.01f, ItemsToCut [arrItem].transform.localPosition.y, 0f);

	}

	void onAnimationCompleted (tk2dSpriteAnimator obj1, tk2dSpriteAnimationClip obj2)
	{

		StartCoroutine (updateNextTool (0.2f));
		// Looks up the bowl item with the count current at this moment, before updateNextTool
		// increments at 0.2 s.
		StartCoroutine (bowlMaterials (GameObject.Find ("bowlItem" + count), 0.1f));
	}

	IEnumerator updateNextTool (float delay)
	{
		
		yield return new WaitForSeconds (delay);
		GameObject.Find("saltpeppersound (1)").GetComponent<AudioSource>().Stop ();
		// Integer Random.Range(1, 3) returns 1 or 2, so "s1" or "s2" plays.
		GameObject.Find ("s" + Random.Range (1, 3)).GetComponent<AudioSource> ().Play ();
		items [count].SetActive (false);
		StartCoroutine (emitSpark ());
		if (count < items.Length - 1) {
			count++;
			Debug.Log ("count" + count);

			addDrag (items [count]);
			blinking (items [count]);
			//to spwan pointer

			showPointer (count);
			// At count 1 the pointer is hidden and the item glides to (26.77, -0.51); isCollide
			// stays set until itemClick or crossBtn clears it.
			if (count != 1) {
				isCollide = false;
			} else {
				GameObject.Find ("Pointer").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.MoveTo (items [count], iTween.Hash ("x", 26.77f,"y", -0.5138059f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
			

		}
		}
		GameObject.Find ("saltParticle").GetComponent<ParticleSystemRenderer> ().sortingOrder = -20;

	}

	/// <summary>
	/// Fades obj in by raising alpha by inc every 0.1 s through a recursive coroutine, and each
	/// restart targets "finalSpr" with 0.06. From zero, the 42nd step reaches 2.52, so the next
	/// call takes the finishing branch.
	/// </summary>
	IEnumerator startMixing (GameObject obj,float inc)
	{

		if (value <= 2.5f) {
			value = value + inc;
			obj.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, value);


			// While alpha is at most 1, each "bowlItem0" to "bowlItem6" still found is
			// deactivated; GameObject.Find skips inactive objects, so later passes find nothing.
			if (value <= 1f) {
			
				for (int a = 0; a <= 6; a++) {
					if (GameObject.Find ("bowlItem" + a) != null) {
						GameObject.Find ("bowlItem" + a).SetActive (false);
					}
				}
		
		
			}


			yield return new WaitForSeconds (0.1f);
			StartCoroutine (startMixing (GameObject.Find ("finalSpr"), 0.06f));

			} 
		
		else {

			// Finishing branch: slides the cover in, plays a random sound, hides the hand, plays
			// particles and shows "next".
			iTween.MoveTo(GameObject.Find("cover"), iTween.Hash("x",1.46439f,"islocal",true,"easeType",iTween.EaseType.linear , "time",1f));
			GameObject.Find("s" + Random.Range(1,3)).GetComponent<AudioSource>().Play();

			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("Complection_Par3").GetComponent<ParticleSystem>().Play();


			GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find("next").GetComponent<SpriteRenderer> ().enabled = true;
				
		}
	}


	void addDrag (GameObject obj)
	{
		obj.AddComponent<Drag> ();
		obj.GetComponent<BoxCollider> ().center = new Vector3 (0, 0, 0);
	}

	void removeDrag (GameObject obj)
	{
		obj.GetComponent<BoxCollider> ().enabled = false;
	}


	void blinking (GameObject obj1)
	{
		iTween.ScaleTo (obj1, iTween.Hash ("x", 1.1f, "y", 1.1f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 0.4f));
	}

	/// <summary>
	/// Also disables items[count]'s Animator if it has one. In Update's count 0 case, this 0.2 s
	/// wait ends before updateNextTool's 0.3 s increment, so both act on item 0.
	/// </summary>
	IEnumerator bowlMaterials (GameObject obj, float delay)
	{
		yield return new WaitForSeconds (delay);
		obj.GetComponent<MeshRenderer> ().enabled = true;
		obj.GetComponent<MeshRenderer> ().sortingOrder = count + 10;
		if(items[count].GetComponent<Animator>()!=null){
			items [count].GetComponent<Animator> ().enabled=false;
		}

	}

	public void backBtn (int k)
	{
		thisAudio.Play ();
		GameManager.Instance.SelectedScene = k;
		// Loads build index 1 whatever k is.
		Application.LoadLevel(1);
	}
	public void showDiag(){
		diag.SetActive (true);
	}

	/// <summary>
	/// i picks the sprite, for example 2 gives "cheese2" on both cheeseObj and bowlItem0; then
	/// items[count] is re-armed and the drag check reopens.
	/// </summary>
	public void itemClick(int i){

		GameObject.Find("cheeseObj").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("cheeseObj").GetComponent<tk2dSprite>().SetSprite("cheese"+i);

		diag.SetActive(false);

		GameObject.Find("Item11").SetActive(false);
		GameObject.Find("bowlItem0").GetComponent<tk2dSprite>().SetSprite("cheese" + i);

		addDrag (items [count]);
		blinking (items [count]);
		isCollide = false;
		StartCoroutine(emitSpark());
	
	}

	/// <summary>
	/// Stops drag detection while the recipe card drops to local y 0; crossBtn sends it to -30 and
	/// resumes detection.
	/// </summary>
	public void recipeBtn (int k)
	{
		thisAudio.Play ();
		isCollide = true;


		iTween.MoveTo (GameObject.Find ("recipeCardMenu"), iTween.Hash ("y", 0f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.3f));


	}

	public void crossBtn (int k)
	{
		thisAudio.Play ();
			isCollide = false;
			iTween.MoveTo (GameObject.Find ("recipeCardMenu"), iTween.Hash ("y", -30f, "islocal", true, "easeType", iTween.EaseType.easeInCirc, "time", 0.1f));
		

	}

	public void nextBtn (int k)
	{
		thisAudio.Play ();

		Application.LoadLevel (5);

		// The AppLovin ad is requested after LoadLevel is called.
		adsManager.Instance.showAppLovin();

	}

	public IEnumerator emitSpark ()
	{
		GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
		// Integer Random.Range(1, 4) picks "Complection_Par1" to "Complection_Par3".
		GameObject.Find ("Complection_Par" + Random.Range (1, 4)).GetComponent<ParticleSystem> ().Play ();
	
		yield return new WaitForSeconds (1f);

	}

	/// <summary>
	/// Same table as in scene1Script except that item 5 uses the prefix "coriander_".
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
			cuttingItemStr = "coriander_";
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
		GameObject.Find ("Pointer").GetComponent<SpriteRenderer> ().enabled = false;
	}

	public void CallPointer (float startx, float starty, float endX, float endy)
	{

		GameObject.Find ("Pointer").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Pointer").transform.localPosition = new Vector3 (startx, starty, 10f);
		// Unlike scene1Script, the pointer tween here is local.
		iTween.MoveTo (GameObject.Find ("Pointer"), iTween.Hash ("x", endX, "y", endy, "easeType", "linear", "time", 1.2f, "delay", 0.40f, "islocal", true, "loopType", iTween.LoopType.loop, "onComplete", "", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Indices 0 to 5 share the end point (-0.93, -1.02); there is no branch for 6, so
	/// showPointer(6) only stops the pointer.
	/// </summary>
	void showPointer (int k)
	{

		Debug.Log ("k value" + k);
		iTween.Stop (GameObject.Find ("Pointer"));

		//chiken
		if (k == 0) {
			CallPointer (0.61f, 1.76f, -0.93f, -1.02f);
		}
		//carrot
		else if (k == 1) {
			CallPointer (0.66f, -0.05f, -0.93f, -1.02f);

		}
		//celery
		else if (k == 2) {
			CallPointer (-1.35f, 2.24f, -0.93f, -1.02f);	

		} else if (k == 3) {
			CallPointer (-2.98f, -0.02f, -0.93f, -1.02f);			

		} else if (k == 4) {
			CallPointer (-2.68f, 1.37f, -0.93f, -1.02f);			

		} else if (k == 5) {
			CallPointer (-1.51f, 0.53f, -0.93f, -1.02f);						

		} 

	}

	void  sceneSwitcher (float i)
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", i, "easeType", iTween.EaseType.easeInCirc, "time", 1f, "delay", 0.1f));
	}

	/// <summary>
	/// Same scene switching as scene1Script: each value is tested on its own, and 12 loads build
	/// index 4 at once.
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
