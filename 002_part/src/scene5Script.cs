/*
 * Runs a drag-to-bowl ingredient sequence: while `isCollide` is false, `Update` checks whether
 * `items[count]` overlaps the bowl. Every hit reveals the matching `bowlItem` through
 * `bowlMaterials` and then advances through `updateNextTool`. Step 0 also plays frame animations
 * on `bowlItem0` and `items[0]`. `updateNextTool` arms the next item, keeps steps 4, 6 and 9 out
 * of the bowl check, and slides helper objects in for steps 5, 7 and 8. The recipe card saves and
 * restores `isCollide` through `isCollideBeforeCard`, and `startMixing` fades in the final sprite
 * and enables the next button.
 */
using UnityEngine;
using System.Collections;

public class scene5Script : MonoBehaviour {
	private AudioSource thisAudio;
	public GameObject[] items;
	/// <summary>
	/// Index of the current step in `items`. Only `updateNextTool` increments it, and never beyond
	/// `items.Length - 1`.
	/// </summary>
	private int count;
	public GameObject[] ItemsToCut;
	private int CuttingCount,arrItem;
	private float cameraXvalue;
	string cuttingItemStr;
	string strName;
	/// <summary>
	/// `reset` increments `Temp` before calling `ItemStr`, so the first call selects step 2.
	/// </summary>
	int TotalItemPieces=7,Temp=1,finalItem=10;
	/// <summary>
	/// Gate for the bowl check in `Update`; it starts true, so nothing is checked until a handler
	/// clears it.
	/// </summary>
	bool isCollide=true;
	/// <summary>
	/// Copy of `isCollide` taken when the recipe card opens, so closing the card restores the gate
	/// instead of forcing it open.
	/// </summary>
	bool isCollideBeforeCard;
	/// <summary>
	/// Alpha accumulator for `startMixing`. Nothing here resets it, so the fade completes once per
	/// scene load.
	/// </summary>
	float value;
	public GameObject[] selectedCheese;
	public GameObject diag;
	public GameObject burning;
	int c;
	

	void Start () {
		thisAudio=GetComponent<AudioSource> ();

		Debug.Log ("GameManager.Instance.strName"+GameManager.Instance.isSceneThree);
		Debug.Log ("GameManager.Instance.dupming name"+GameManager.Instance.SelectedDumpling);
		
		
		// Hidden until `startMixing` finishes and re-enables both the button and its renderer.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=false;
		GameManager.Instance.isComeFromGameplay=true;
		adsManager.Instance.RequestInterstitial();
		adsManager.Instance.showAdmobIntertitial ();
		
	}


	void Update () {
		
		
		if(isCollide==false){
			
			// `Find` only sees active objects, so the bowl must stay active or this check throws.
			if(items [count].GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find("bowl").GetComponent<BoxCollider> ().bounds)){
				GameObject.Find ("Pointer").GetComponent<SpriteRenderer>().enabled=false;
				iTween.Stop(items[count]);
				// Setting the gate first makes this branch run once per drop, and the collider is
				// disabled right after.
				isCollide=true;
				removeDrag(items[count]);
				// Every step advances from here. `bowlMaterials` resumes at 0.2 s, before the 0.3
				// s advance, so `count` still names the dropped item.
				if(count!=0){	
					StartCoroutine(updateNextTool(0.3f));
					StartCoroutine (bowlMaterials (GameObject.Find ("bowlItem" + count), 0.2f));
				}
				else{
					// The completion handler assigned here does nothing, so the advance still
					// comes from the `updateNextTool` call below.
					startAnimation(GameObject.Find ("bowlItem" + count));

					StartCoroutine(updateNextTool(0.3f));
					StartCoroutine (bowlMaterials (GameObject.Find ("bowlItem" + count), 0.2f));

				}

			}
		}

		

	}

	/// <summary>
	/// Zeroes `CuttingCount`, reopens the bowl check and selects the next cutting step. For
	/// example, `Temp` 2 becomes 3, and `ItemStr(3)` gives `arrItem` 2 and 6 pieces.
	/// </summary>
	void reset(){
		GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Burst (7)").GetComponent<ParticleSystem> ().Play ();
		CuttingCount = 0;
		isCollide = false;
				Temp++;

				Debug.Log ("temp value" + Temp);
		ItemStr (Temp);

	}
	
	void startAnimation(GameObject obj){
		obj.GetComponent<MeshRenderer> ().enabled = true;
		obj.GetComponent<tk2dSpriteAnimator> ().Play ();
		// Assigning with `=` replaces any earlier completion handler on this animator.
		obj.GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = onAnimationCompleted;

	}
	
	/// <summary>
	/// After 0.4 s, reopens the bowl check and nudges `ItemsToCut[arrItem]` 0.01 to the right, also
	/// setting its local z to 0.
	/// </summary>
	IEnumerator enableKnife(){
		yield return new WaitForSeconds (0.4f);
		isCollide = false;
		ItemsToCut [arrItem].transform.localPosition=new Vector3(ItemsToCut [arrItem].transform.localPosition.x+0.01f,ItemsToCut [arrItem].transform.localPosition.y,0);
	}
	void onAnimationCompleted(tk2dSpriteAnimator obj1, tk2dSpriteAnimationClip obj2){
		
		
	}
	
	public void activateTool(){
		StartCoroutine (updateNextTool (0));
	}

	/// <summary>
	/// After `delay`, hides the finished item and plays a sound and spark. If another item remains,
	/// it arms that item and points at it.
	/// </summary>
	IEnumerator updateNextTool(float delay){
		yield return new WaitForSeconds (delay);
		
		GameObject.Find ("saltpeppersound (1)").GetComponent<AudioSource> ().Stop ();
		// Integer `Random.Range` excludes 3, so this plays `s1` or `s2`.
		GameObject.Find ("s" + Random.Range (1, 3)).GetComponent<AudioSource> ().Play ();
					items [count].SetActive (false);
					StartCoroutine (emitSpark ());
					if (count < items.Length - 1) {
						// When step 7 finishes, the plate that slid in as it became active is
						// deactivated before `count` moves on.
						if(count==7){
							GameObject.Find("plate").SetActive(false);
						}
							count++;
							Debug.Log ("count" + count);
							addDrag (items [count]);
							blinking (items [count]);
							showPointer (count);
						
							// Steps 4, 6 and 9 stay out of the bowl check; the item is slid to a
							// fixed spot and the pointer hidden. They then wait for `activateTool`
							// or `onbtn`.
							if(count!=4 && count!=6 && count!=9){
									isCollide=false;
							if(count==5){
									
							iTween.MoveTo (GameObject.Find("1 (4)"), iTween.Hash ("x", 26.6f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
								}
						// The plate arrives together with step 7 and is removed when that step
						// ends.
						if(count==7){
								
							iTween.MoveTo (GameObject.Find("plate"), iTween.Hash ("x", 26.69f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
								
								}
						if(count==8){
								
							iTween.MoveTo (GameObject.Find("1 (5)1"), iTween.Hash ("x", 26.69f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
								
								}
							}
							else{
								GameObject.Find ("Pointer").GetComponent<SpriteRenderer>().enabled=false;
								iTween.MoveTo (items [count], iTween.Hash ("x", 26.77f, "y",1.75f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
							}
					}
		// Runs whether or not another item was armed.
		GameObject.Find ("saltParticle").GetComponent<ParticleSystemRenderer> ().sortingOrder = -20;

	}

	/// <summary>
	/// Restarts itself: each pass adds `inc` to `value`, applies it as alpha, waits 0.1 s and
	/// starts a new pass on `finalSpr` with 0.06. Starting from 0 it takes 42 passes (about 4.2 s)
	/// to pass 2.5, after which the cover slides in and the next button is enabled.
	/// </summary>
	IEnumerator startMixing(GameObject obj,float inc){
		
		if (value <= 2.5f) {
			
						value += inc;
						obj.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, value);
						// While alpha is at most 1, `bowlItem0` to `bowlItem6` are deactivated.
						// Deactivated ones are no longer found, so the null check skips them.
						if (value <= 1f) {
								for (int a=0; a<=6; a++) {
				if(GameObject.Find("bowlItem" + a)!=null){
										
					GameObject.Find ("bowlItem" + a).SetActive (false);
				}
				}

				}
						yield return new WaitForSeconds (0.1f);
						StartCoroutine (startMixing (GameObject.Find ("finalSpr"), 0.06f));
				} else {
						iTween.MoveTo (GameObject.Find ("cover"), iTween.Hash ("x", 1.46439f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));


				GameObject.Find ("s" + Random.Range (1, 3)).GetComponent<AudioSource> ().Play ();
						
						GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;
						GameObject.Find ("Complection_Par3").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=true;
						
				}

		}

	/// <summary>
	/// Adds a new `Drag` component on every call and recenters the collider on the object's origin.
	/// </summary>
	void addDrag(GameObject obj){
		obj.AddComponent<Drag> ();
		obj.GetComponent<BoxCollider> ().center = new Vector3 (0, 0, 0);
	}

	void removeDrag(GameObject obj){
		// Only the collider is disabled; the `Drag` component stays on the object.
		obj.GetComponent<BoxCollider> ().enabled = false;
	}

	void blinking(GameObject obj1){

		// Pulses between normal size and 1.1 with no end, until `Update` stops it on landing.
		iTween.ScaleTo (obj1, iTween.Hash ("x", 1.1f, "y", 1.1f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 0.4f));

	}
	
	IEnumerator bowlMaterials(GameObject obj,float delay){
		yield return new WaitForSeconds (delay);
		obj.GetComponent<MeshRenderer> ().enabled = true;
		// Offsetting by `count` layers later ingredients above earlier ones; step 5 draws at 15,
		// over step 2 at 12.
		obj.GetComponent<MeshRenderer>().sortingOrder=count+10;
		if(items[count].gameObject.GetComponent<Animator>()!=null)
			items[count].gameObject.GetComponent<Animator>().enabled=false;
		// At 0.2 s step 0's item is still active, since `updateNextTool` hides it at 0.3 s, so its
		// own sprite animation plays here.
		if(count==0){
			items[count].GetComponent<tk2dSpriteAnimator>().Play();
		}
	}

	public void backBtn(int k){
		thisAudio.Play ();
		// Stores the button's argument as `SelectedScene` before loading level 5.
		GameManager.Instance.SelectedScene = k;
		Application.LoadLevel (5);
	
	}

	/// <summary>
	/// Arms the current item as `updateNextTool` does for a new step, including reopening the bowl
	/// check.
	/// </summary>
	public void onbtn(){
		burning.SetActive (true);
		showPointer (count);
		GameObject.Find("On").GetComponent<tk2dButton>().enabled=true;
		isCollide=false;
		addDrag (items [count]);
		blinking (items [count]);
	}

	public void showDiag(){
		diag.SetActive (true);
	}

	/// <summary>
	/// Applies the chosen cheese sprite to both `cheeseObj` and `bowlItem0`, closes the dialog and
	/// arms the current item.
	/// </summary>
	public void itemClick(int i){
		
		GameObject.Find ("cheeseObj").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("cheeseObj").GetComponent<tk2dSprite> ().SetSprite ("cheese"+i);
		
		diag.SetActive (false);
		
		GameObject.Find ("Item11").SetActive (false);
		
		GameObject.Find ("bowlItem0").GetComponent<tk2dSprite> ().SetSprite ("cheese"+i);
		addDrag (items [count]);
		blinking (items [count]);
		isCollide=false;
		StartCoroutine(emitSpark());
	}

	public void recipeBtn(int k){
		thisAudio.Play ();
		// Saved before pausing, so `crossBtn` can restore the exact earlier state.
		isCollideBeforeCard = isCollide;
		isCollide = true;		
		iTween.MoveTo(GameObject.Find("recipeCardMenu"), iTween.Hash("y", 0f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.3f));	

	}
	

	public void crossBtn(int k){
		
		thisAudio.Play ();
		isCollide=isCollideBeforeCard;
		iTween.MoveTo(GameObject.Find("recipeCardMenu"), iTween.Hash("y", -30f, "islocal", true, "easeType", iTween.EaseType.easeInCirc, "time", 0.1f));	
	}
	
	public void nextBtn(int k){
		thisAudio.Play ();
		
		Application.LoadLevel (8);
		adsManager.Instance.showAppLovin ();
		
		
		
	}

	public IEnumerator emitSpark(){
		GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
		// Plays one of `Complection_Par1` to `Complection_Par3`.
		GameObject.Find ("Complection_Par"+Random.Range(1,4)).GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		

	}
	/// <summary>
	/// Maps step numbers 1 to 7 to an `ItemsToCut` index (`no - 1`), a piece-name prefix and a
	/// piece count. Step 7 also sets `finalItem` to 11, and 8 only closes the bowl check; any other
	/// number changes nothing.
	/// </summary>
	void ItemStr(int no){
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
				finalItem =11;
				}

		if(no==8){
		

			isCollide=true;
		}



	}
	public void disablePointer(){

		GameObject.Find ("Pointer").GetComponent<SpriteRenderer> ().enabled = false;
	}

	public void CallPointer(float startx, float starty, float endX, float endy){
		GameObject.Find ("Pointer").GetComponent<SpriteRenderer>().enabled=true;
		
		GameObject.Find ("Pointer").transform.localPosition = new Vector3 (startx, starty, 10);
		
		// Loops the pointer from start to end every 1.2 s after a 0.4 s delay, with z fixed at 10.
		iTween.MoveTo(GameObject.Find("Pointer"), iTween.Hash("x", endX, "y", endy,"easeType", "linear", "time", 1.2f, "delay", 0.4f,"islocal", true,"loopType", iTween.LoopType.loop,"onComplete","", "oncompletetarget", gameObject));
		
	}
	
	void showPointer(int k){
		Debug.Log ("k value" + k);
		
		// Stopping first prevents stacked loops. Steps 5 to 9 share one path, and any other `k`
		// just freezes the pointer.
		iTween.Stop(GameObject.Find("Pointer"));
		
		if (k == 0) {				

			CallPointer(1.55f,2.12f,-0.12f,-1.15f);
			
				} else if (k == 1) {				

			CallPointer(-0.04f,2.91f,-0.12f,-1.15f);						
				} else if (k == 2) {				
			
			CallPointer (-1.68f, 2.33f, -0.12f, -1.15f);
						
				} else if (k == 3) {				

			CallPointer(-2.95f,2.63f,-0.12f,-1.15f);
						
		} else if (k == 4) {				
			
			CallPointer (-1.5f, 2.96f, -0.93f, -1.02f);
		} else if (k == 5) {
			
			CallPointer(-0.8f,2.66f,-0.93f,-1.02f);
			
		} else if (k == 6) {
			
			CallPointer(-0.8f,2.66f,-0.93f,-1.02f);
			
		} else if (k == 7) {
			
			CallPointer(-0.8f,2.66f,-0.93f,-1.02f);
			
		} else if (k == 8) {
			
			CallPointer(-0.8f,2.66f,-0.93f,-1.02f);
			
		} else if (k == 9) {
			
			CallPointer(-0.8f,2.66f,-0.93f,-1.02f);
			
		}
	}	
	
	void sceneSwitcher(float i){	
		
		// Moves the camera in world x over 1 s after a 0.1 s delay.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", i,"easeType", iTween.EaseType.easeInCirc,"time", 1.0f, "delay", 0.1f));
		
	}
	
	/// <summary>
	/// Acts on `SelectedScene`: 22 and 11 move the camera to x 3.3 (11 also hides `item7`), 23 to
	/// 12.9, and 13 to 22.42 with `isSceneThree` cleared. Scene 12 loads level 4.
	/// </summary>
	void SceneFunc(){

		GameObject.Find ("item7").GetComponent<MeshRenderer> ().enabled = true;
				
		GameManager.Instance.isSceneThree = true;
		
		if (GameManager.Instance.SelectedScene == 22) {
			
			sceneSwitcher(3.3f);
				}
				
				if (GameManager.Instance.SelectedScene == 23) {
						
			sceneSwitcher(12.9f);
						
				}
				
				if (GameManager.Instance.SelectedScene == 11) {

						sceneSwitcher(3.3f);
						
						GameObject.Find ("item7").GetComponent<MeshRenderer> ().enabled = false;
						
				}
				
				if (GameManager.Instance.SelectedScene == 12) {

						Application.LoadLevel (4);
						
				}
				
				if (GameManager.Instance.SelectedScene == 13) {
			
			Debug.Log("clcked");
			showPointer(6);
						
			GameManager.Instance.isSceneThree = false;
						
			sceneSwitcher(22.42f);
					
		}

		}
}
