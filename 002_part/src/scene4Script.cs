/*
 * Runs a drag-to-bowl ingredient sequence, one item at a time: `items` is indexed by `count`, and
 * `Update` checks whether the current item's `BoxCollider` overlaps the bowl's while `isCollide`
 * is false. On a hit the item is frozen. `bowlMaterials` then reveals the matching `bowlItem`
 * sprite, and `updateNextTool` hides the item, advances `count` and arms the next one with a
 * `Drag` component, a pulsing scale and a looping pointer hint. `isCollide` is the shared gate:
 * buttons, the recipe card and `updateNextTool` set it to pause or resume the check. Other
 * handlers load scenes, swap cheese sprites and fade in the final sprite through `startMixing`.
 */
using UnityEngine;
using System.Collections;

public class scene4Script : MonoBehaviour {
	private AudioSource thisAudio;
	public GameObject[] items;
	/// <summary>
	/// Index of the current step in `items`. Only `updateNextTool` advances it, and it never goes
	/// past `items.Length - 1`.
	/// </summary>
	private int count;
	public GameObject[] ItemsToCut;
	private int CuttingCount,arrItem;
	private float cameraXvalue;
	string cuttingItemStr;
	string strName;
	/// <summary>
	/// `Temp` starts at 1, and `reset` increments it before calling `ItemStr`, so the first `reset`
	/// selects step 2.
	/// </summary>
	int TotalItemPieces=7,Temp=1,finalItem=10;
	/// <summary>
	/// Gate for the bowl check in `Update`; nothing is checked while it is true. It starts true, so
	/// no item is tested until a handler such as `onbtn`, `itemClick` or `updateNextTool` clears
	/// it.
	/// </summary>
	bool isCollide=true;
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
		
		
		// Both the button and its renderer are disabled; `startMixing` re-enables both when the
		// fade ends.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=false;
		GameManager.Instance.isComeFromGameplay=true;
		adsManager.Instance.RequestInterstitial();
		adsManager.Instance.showAdmobIntertitial ();
		
	}


	void Update () {
		
		
		if(isCollide==false){
			
			// `GameObject.Find` only returns active objects, so the bowl must stay active or this
			// line throws.
			if(items [count].GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find("bowl").GetComponent<BoxCollider> ().bounds)){
				GameObject.Find ("Pointer").GetComponent<SpriteRenderer>().enabled=false;
				iTween.Stop(items[count]);
				// Setting the gate first makes this branch run once per drop; the item's collider
				// is then disabled.
				isCollide=true;
				removeDrag(items[count]);

				// Only steps 0, 1 and 3 advance from here; the other steps need `activateTool` or
				// `onAnimationCompleted`. `bowlMaterials` resumes at 0.2 s, before
				// `updateNextTool` increments `count` at 0.3 s, so it still reveals the dropped
				// item's `bowlItem`.
				if(count==0 || count==1 || count==3){	
			StartCoroutine(updateNextTool(0.3f));
			StartCoroutine (bowlMaterials (GameObject.Find ("bowlItem" + count), 0.2f));
				}
				if(count==3){

						// Hides the object that `updateNextTool` slid in when step 3 became
						// active.
						GameObject.Find("1 (3)").SetActive(false);
				}

			}
		}

		

	}

	/// <summary>
	/// Plays the sparkle effects, zeroes `CuttingCount`, reopens the bowl check and selects the
	/// next cutting step. For example, with `Temp` at 3 it calls `ItemStr(4)`, giving `arrItem` 3
	/// and 7 pieces.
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
		// Assigning with `=` replaces any earlier handler on this animator rather than adding
		// another.
		obj.GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = onAnimationCompleted;

	}

	IEnumerator enableKnife(){

		yield return new WaitForSeconds (0.4f);
		isCollide = false;
		ItemsToCut [arrItem].transform.localPosition=new Vector3(ItemsToCut [arrItem].transform.localPosition.x+0.01f,ItemsToCut [arrItem].transform.localPosition.y,0);

		
	}
	/// <summary>
	/// Same ordering as in `Update` with shorter delays: the bowl sprite appears at 0.1 s, before
	/// `count` advances at 0.2 s.
	/// </summary>
	void onAnimationCompleted(tk2dSpriteAnimator obj1, tk2dSpriteAnimationClip obj2){
				StartCoroutine (updateNextTool (0.2f));
		StartCoroutine (bowlMaterials (GameObject.Find ("bowlItem" + count), 0.1f));

	}
	
	public void activateTool(){
		StartCoroutine (updateNextTool (0));
	}
	
	IEnumerator updateNextTool(float delay){
			yield return new WaitForSeconds (delay);
			
			GameObject.Find ("saltpeppersound (1)").GetComponent<AudioSource> ().Stop ();
			// Integer `Random.Range` excludes its upper bound, so this plays `s1` or `s2`.
			GameObject.Find ("s" + Random.Range (1, 3)).GetComponent<AudioSource> ().Play ();
			items [count].SetActive (false);
			StartCoroutine (emitSpark ());
			if (count < items.Length - 1) {
		
				count++;
				Debug.Log ("count" + count);
				addDrag (items [count]);
				blinking (items [count]);
				showPointer (count);
			
				// Steps 2 and 4 stay out of the bowl check. The item is slid to a fixed spot and
				// the pointer hidden, so these steps wait for another caller to advance.
				if(count!=2 && count!=4){
					isCollide=false;
							if(count==3){

					iTween.MoveTo (GameObject.Find("1 (3)"), iTween.Hash ("x", 26.6f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
								}
				}
				else{
					GameObject.Find ("Pointer").GetComponent<SpriteRenderer>().enabled=false;
					iTween.MoveTo (items [count], iTween.Hash ("x", 26.77f, "y",1.75f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
				}
			}
		GameObject.Find ("saltParticle").GetComponent<ParticleSystemRenderer> ().sortingOrder = -20;

	}
	
	/// <summary>
	/// Restarts itself: each pass adds `inc` to `value`, uses it as alpha, waits 0.1 s and starts a
	/// new pass on `finalSpr` with 0.06, whatever `obj` was. Starting from 0 it takes 42 passes
	/// (about 4.2 s) to exceed 2.5; the cover then slides in and the next button is enabled.
	/// </summary>
	IEnumerator startMixing(GameObject obj,float inc){
		
		if (value <= 2.5f) {
			
						value += inc;
						obj.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, value);
						// While alpha is at most 1, `bowlItem0` to `bowlItem6` are deactivated.
						// After that `Find` no longer returns them, so the null check skips them.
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

	void addDrag(GameObject obj){
		obj.AddComponent<Drag> ();
		obj.GetComponent<BoxCollider> ().center = new Vector3 (0, 0, 0);
	}

	void removeDrag(GameObject obj){
		// Only the collider is disabled; the `Drag` component added by `addDrag` stays on the
		// object.
		obj.GetComponent<BoxCollider> ().enabled = false;
	}

	void blinking(GameObject obj1){

		// Pulses between normal size and 1.1 with no end; `Update` stops it with `iTween.Stop`
		// when the item lands.
		iTween.ScaleTo (obj1, iTween.Hash ("x", 1.1f, "y", 1.1f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 0.4f));

	}
	
	IEnumerator bowlMaterials(GameObject obj,float delay){
		yield return new WaitForSeconds (delay);
		obj.GetComponent<MeshRenderer> ().enabled = true;
		// Offsetting by `count` draws later ingredients over earlier ones: step 3 is at order 13,
		// above step 1 at 11.
		obj.GetComponent<MeshRenderer>().sortingOrder=count+10;
		if(items[count].gameObject.GetComponent<Animator>()!=null)
			items[count].gameObject.GetComponent<Animator>().enabled=false;
	}

	public void backBtn(int k){
		thisAudio.Play ();

		// Level 6 is loaded for flavour 1 and level 7 for any other value.
		if(GameManager.Instance.selectedFlavour==1){
			Application.LoadLevel (6);
		}
		else{
			Application.LoadLevel (7);

		}
		
	}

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
		// Pauses the bowl check while the recipe card is shown.
		isCollide = true;		
		iTween.MoveTo(GameObject.Find("recipeCardMenu"), iTween.Hash("y", 0f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.3f));	

	}
	

	public void crossBtn(int k){
		
		thisAudio.Play ();
		// Closing the card always reopens the bowl check, whatever its state was before.
		isCollide=false;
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
		
		iTween.MoveTo(GameObject.Find("Pointer"), iTween.Hash("x", endX, "y", endy,"easeType", "linear", "time", 1.2f, "delay", 0.4f,"islocal", true,"loopType", iTween.LoopType.loop,"onComplete","", "oncompletetarget", gameObject));
		
	}
	
	void showPointer(int k){
		Debug.Log ("k value" + k);
		
		// Stopping first keeps a new hint from stacking on the old loop. For `k` outside 0 to 5
		// the pointer simply freezes, with its visibility unchanged.
		iTween.Stop(GameObject.Find("Pointer"));
		
		if (k == 0) {				

			CallPointer(0.87f,2.4f,-0.12f,-1.15f);
				} else if (k == 1) {				

			CallPointer(-1.62f,2.02f,-0.12f,-1.15f);
				} else if (k == 2) {				
			
			CallPointer (-1.09f, 2.36f, -0.12f, -1.15f);
						
				} else if (k == 3) {				

			CallPointer(-1.09f,2.36f,-0.12f,-1.15f);
						
		} else if (k == 4) {				
			
			CallPointer (-2.68f, 1.37f, -0.93f, -1.02f);
		} else if (k == 5) {
			
			CallPointer(-1.51f,0.53f,-0.93f,-1.02f);
			
		}
	}	

	void sceneSwitcher(float i){	
		
		// Moves the camera in world x, unlike the local moves used elsewhere.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", i,"easeType", iTween.EaseType.easeInCirc,"time", 1.0f, "delay", 0.1f));
		
	}
	
	/// <summary>
	/// Acts on `SelectedScene`: 22 and 11 move the camera to x 3.3 (11 also hides `item7` again),
	/// 23 to 12.9, and 13 to 22.42 with `isSceneThree` cleared. Scene 12 loads level 4.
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
