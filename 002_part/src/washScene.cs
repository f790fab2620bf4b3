/*
 * Runs a staged car-wash minigame in which six tool buttons slide in and each tool in turn cleans
 * one dirt layer from the car. Update counts overlaps between the active tool's box collider and a
 * grid of 30 box-collider cells, or 26 sphere cells for tool six. Each hit removes that cell's
 * collider, stamps a depth mask there and advances a progress bar, and 25 hits finish the stage.
 * patchRemover and updateNextPatch then hide the cleaned layer, arm the next button and rebuild
 * the grid, while tool four instead fades a dirt sprite for as long as it overlaps it. The fields
 * k, toolPatchCounter, isDone and isTowelDone carry the current stage between these callbacks.
 */
using UnityEngine;
using System.Collections;

public class washScene : MonoBehaviour {


	public GameObject mask;
	public Sprite spr;
	public GameObject progressBar;
	/// <summary>
	/// Cells scored by the current tool; completionCheck resets it to 0 at 25, so it never carries
	/// over between stages.
	/// </summary>
	int collisionCount;
	/// <summary>
	/// Count of finished stages; patchRemover increments it and updateNextPatch branches on it,
	/// while alphadecrease sets it straight to 4 after the towel stage.
	/// </summary>
	int toolPatchCounter;
	/// <summary>
	/// While true, the Tool1 grid loop in Update scores nothing; it is set after each stage and
	/// cleared by resetMaskColliders or the towel finish.
	/// </summary>
	bool isDone;
	/// <summary>
	/// While true, Update fades carDirt (4) whenever Tool4 overlaps it.
	/// </summary>
	bool isTowelDone;
	bool isFirstTime;
	int dropCount;
	/// <summary>
	/// Number of the active tool: Update tests the collider of "Tool"+k, and the value 7 marks that
	/// all six tools are finished.
	/// </summary>
	int k= 1;
	/// <summary>
	/// Alpha of carDirt (4), lowered by the towel stage from 1 toward 0.
	/// </summary>
	float alphaValue = 1;

	// Use this for initialization
	void Start () {

			StartCoroutine(playGP());

		GameManager.Instance.sceneNo = 11;
		setCarMaterials();
		// Only btn1's tween has a completion callback, so the pointer appears over the first
		// button once it lands; the others follow at 0.1 s steps.
		iTween.MoveTo(GameObject.Find("btn1"), iTween.Hash("y", 2.14f,"islocal",true, "time", 1f,"delay",0.6f, "Easetype", iTween.EaseType.easeInOutQuad, "onComplete","showPointer", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("btn2"), iTween.Hash("y", 2.14f,"islocal",true, "time", 1f,"delay",0.7f, "Easetype", iTween.EaseType.easeInOutQuad, "onComplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("btn3"), iTween.Hash("y", 2.14f,"islocal",true, "time", 1f,"delay",0.8f, "Easetype", iTween.EaseType.easeInOutQuad, "onComplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("btn4"), iTween.Hash("y", 2.14f,"islocal",true, "time", 1f,"delay",0.9f, "Easetype", iTween.EaseType.easeInOutQuad, "onComplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("btn5"), iTween.Hash("y", 2.14f,"islocal",true, "time", 1f,"delay",1f, "Easetype", iTween.EaseType.easeInOutQuad, "onComplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("btn6"), iTween.Hash("y", 2.14f,"islocal",true, "time", 1f,"delay",1.1f, "Easetype", iTween.EaseType.easeInOutQuad, "onComplete", "", "oncompletetarget", gameObject));
		adsManager.Instance.showAdmobIntertitial();

	}
	void showPointer(){
		callPointer(new Vector3(-4.07f,1.05f,2f));
	}
	IEnumerator playGP(){
		yield return new WaitForSeconds(1f);
		GameObject.Find("GP").GetComponent<AudioSource>().Play();
	}
	// Update is called once per frame
	void Update () {


		// Each frame tests all 30 grid cells against the active tool; removing a hit cell's
		// collider makes it count once, and each mask copy is parented under MaskObjects so
		// destroyMaskPrefabs can clear them later.
		for(int i =1;i<=30;i++){
			if(!isDone){
				if(GameObject.Find("Tool1 ("+i+")").GetComponent<BoxCollider>()){
					if(GameObject.Find("Tool"+k).GetComponent<BoxCollider>().bounds.Intersects(GameObject.Find("Tool1 ("+i+")").GetComponent<BoxCollider>().bounds)){
						collisionCount++;
						showProgressBar(collisionCount);
						progressBar.SetActive(true);
						Destroy(GameObject.Find("Tool1 ("+i+")").GetComponent<BoxCollider>());
						GameObject maskObj = (GameObject)Instantiate(GameObject.Find("DepthMask"), new Vector3(GameObject.Find("Tool1 ("+i+")").transform.position.x,GameObject.Find("Tool1 ("+i+")").transform.position.y,0), Quaternion.identity);
						maskObj.transform.parent = GameObject.Find("MaskObjects").transform;
						completionCheck(collisionCount,GameObject.Find("Tool"+k));
					}				
				}	
			}

		}
		// Each frame of overlap lowers the alpha by 0.01, so from 1 it takes roughly 100
		// overlapping frames to clear the sprite.
		if(isTowelDone){
			if(GameObject.Find("Tool"+4).GetComponent<BoxCollider>().bounds.Intersects(GameObject.Find("carDirt (4)").GetComponent<BoxCollider>().bounds))
			{

				alphadecrease(0.01f);
			}
		}



		// Tool six is scored against 26 sphere cells, and this loop ignores isDone; the != null
		// test turns false once a cell's collider is destroyed, since Unity treats destroyed
		// objects as null.
		for(int j=1;j<=26;j++){

			if(GameObject.Find("TTool1 ("+j+")").GetComponent<SphereCollider>() != null)
			{
				if(GameObject.Find("Tool"+6) !=null){
					if(GameObject.Find("TTool1 ("+j+")").GetComponent<SphereCollider>()){
						if(GameObject.Find("Tool"+6).GetComponent<BoxCollider>().bounds.Intersects(GameObject.Find("TTool1 ("+j+")").GetComponent<SphereCollider>().bounds)){
							collisionCount++;
							showProgressBar(collisionCount);
							progressBar.SetActive(true);
							Destroy(GameObject.Find("TTool1 ("+j+")").GetComponent<SphereCollider>());
							GameObject maskObj = (GameObject)Instantiate(GameObject.Find("DepthMask"), new Vector3(GameObject.Find("TTool1 ("+j+")").transform.position.x,GameObject.Find("TTool1 ("+j+")").transform.position.y,0), Quaternion.identity);
							maskObj.transform.parent = GameObject.Find("MaskObjects").transform;
							completionCheck(collisionCount,GameObject.Find("Tool"+6));
						}				
					}	
				}

			}

		}


	}

	/// <summary>
	/// Ends a stage at 25 hits out of the 30 box cells or 26 sphere cells: hides the tool, zeroes
	/// the counter and hands off to patchRemover.
	/// </summary>
	void completionCheck(int i,GameObject tool){

		if(i>=25){
			tool.SetActive(false);
			collisionCount = 0;
			patchRemover();
		}
	}
	/// <summary>
	/// Tyre and dust-tyre positions come from a character built from the selected id, and each
	/// layer's sprite name is that id plus an "_03" or "_03 1" suffix.
	/// </summary>
	void setCarMaterials(){
		character ch = new character(GameManager.Instance.SelectedDumpling);
		GameObject.Find("carTyreRight").transform.localPosition = ch.getRightTyrePosition();
		GameObject.Find("carTyreLeft").transform.localPosition = ch.getleftTyrePosition();
		GameObject.Find("car").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.SelectedDumpling +"_03");
		GameObject.Find("car (1)").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.SelectedDumpling +"_03");
		GameObject.Find("carGreenPatch").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.SelectedDumpling + "_03");
		GameObject.Find("carDirt").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.SelectedDumpling + "_03 1");
		GameObject.Find("carDirt (1)").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.SelectedDumpling + "_03");
		GameObject.Find("carDirt (2)").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.SelectedDumpling + "_03 1");
		GameObject.Find("carDirt (3)").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.SelectedDumpling + "_03 1");
		GameObject.Find("carDirt (5)").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.SelectedDumpling + "_03 1");
		GameObject.Find("dustTyreRIght").transform.localPosition = ch.getRightTyrePosition();
		GameObject.Find("DusTyreLeft").transform.localPosition = ch.getleftTyrePosition();

	}


	/// <summary>
	/// Example: after tool one the counter becomes 1, the green patch is hidden, the pointer moves
	/// to the second button and k becomes 2; isDone pauses scoring until resetMaskColliders runs,
	/// which is skipped once k reaches 7 after tool six.
	/// </summary>
	void patchRemover(){

		toolPatchCounter++;
		if(toolPatchCounter==1){
			GameObject.Find("carGreenPatch").SetActive(false);
			callPointer(new Vector3(-2.84f,1.05f,2f));

		}
		if(toolPatchCounter==2){
			GameObject.Find("carDirt").SetActive(false);
			callPointer(new Vector3(-1.64f,1.05f,2f));

		}
		if(toolPatchCounter==3){
			GameObject.Find("carDirt (2)").SetActive(false);
			callPointer(new Vector3(-0.58f,1.05f,2f));
		}
		if(toolPatchCounter==4){
			GameObject.Find("carDirt (1)").SetActive(false);
			callPointer(new Vector3(0.58f,1.05f,2f));
		}
		// After tool six, the tyre overlays are hidden as well.
		if(toolPatchCounter==6){
			GameObject.Find("carTyreRight (1)").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("carTyreLeft (1)").GetComponent<MeshRenderer>().enabled = false;
		}

		// k is set before enableTool, which reads the field rather than its argument to choose
		// between arming the next button and showing Next.
		k = toolPatchCounter+1;
		Debug.Log("k value"+k);
		enableTool(k);
		isDone = true;
		if(k !=7)
			StartCoroutine(resetMaskColliders());
	}
	/// <summary>
	/// The parameter k shadows the field, so this only picks which button to hide and which tool to
	/// slide in; Tool3 lands at a different spot from the others.
	/// </summary>
	public void ToolBtnFunc(int k){
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
		GameObject.Find("btn"+k).SetActive(false);
		GameObject.Find("Pointer").GetComponent<MeshRenderer>().enabled = false;
		if(k==3){
			iTween.MoveTo(GameObject.Find("Tool"+k), iTween.Hash("x", 4.598441f,"y",0.3925196f, "time", 1f, "Easetype", iTween.EaseType.easeInCirc, "onComplete", "", "oncompletetarget", gameObject));
		}else{
			iTween.MoveTo(GameObject.Find("Tool"+k), iTween.Hash("x", 3.571442f,"y",1.407075f, "time", 1f, "Easetype", iTween.EaseType.easeInCirc, "onComplete", "", "oncompletetarget", gameObject));
		}
	}
	 /// <summary>
	 /// The progress scale is reset with y 0, so the bar stays invisible until showProgressBar sets
	 /// y back to 1 at the third hit.
	 /// </summary>
	 void enableTool(int i){
		if(GameObject.Find("progress") !=null){
			GameObject.Find("progress").transform.localScale = new Vector3(1,0,1);
			progressBar.SetActive (false);
		}

		GameObject.Find("CFX_Firework_Red").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SPARKLE (2)").GetComponent<AudioSource>().Play();
		Debug.Log("i value"+i);
		if(k !=7){
			GameObject.Find("btn"+i).GetComponent<scaleEffect>().enabled = true;
			GameObject.Find("btn"+i).GetComponent<tk2dButton>().enabled = true;
		}
		else{
			isDone = true;
			GameObject.Find("Next").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("Next").GetComponent<tk2dButton>().enabled = true;
		}
	}
	/// <summary>
	/// The 0.8 s wait lets the finish effects play before the grid is rebuilt; every cell gets a
	/// collider again with fixed center and size, so cells hit in the last stage score again for
	/// the next tool.
	/// </summary>
	IEnumerator resetMaskColliders(){
		yield return new WaitForSeconds(0.8f);
		for(int i=1;i<=30;i++){
			if(!GameObject.Find("Tool1 ("+i+")").GetComponent<BoxCollider>())
				GameObject.Find("Tool1 ("+i+")").AddComponent<BoxCollider>();
			GameObject.Find("Tool1 ("+i+")").GetComponent<BoxCollider>().center = new Vector3(-0.01500003f,0,0);
			GameObject.Find("Tool1 ("+i+")").GetComponent<BoxCollider>().size = new Vector3(0.86f,0.84f,0);
		}
		// Scoring resumes before updateNextPatch runs, which sets isDone again for the towel and
		// tool-six stages.
		isDone = false;
		destroyMaskPrefabs();
		updateNextPatch();
	}
	 void destroyMaskPrefabs(){
		// Destroy takes effect at the end of the frame, so childCount stays the same during the
		// loop and every child is reached by index.
		for (int j = 0; j < GameObject.Find("MaskObjects").gameObject.transform.childCount; j++) {
			Destroy(GameObject.Find("MaskObjects").gameObject.transform.GetChild(j).gameObject);	
		}

	}
	/// <summary>
	/// After stage 2 the remaining dirt layers are shown and the dust tyres get negative sorting
	/// orders; after stage 3 the grid is paused and the towel stage starts.
	/// </summary>
	void updateNextPatch(){
		Debug.Log("counter"+toolPatchCounter);
		if(toolPatchCounter==1){
			GameObject.Find("carDirt").GetComponent<tk2dSprite>().SortingOrder = 17;
			GameObject.Find("car").GetComponent<tk2dSprite>().SortingOrder = 16;
			GameObject.Find("dustTyreRIght").GetComponent<tk2dSprite>().SortingOrder = 17;
			GameObject.Find("DusTyreLeft").GetComponent<tk2dSprite>().SortingOrder = 17;
			GameObject.Find("carTyreRight (1)1").GetComponent<tk2dSprite>().SortingOrder = 18;
			GameObject.Find("carTyreLeft (1)1").GetComponent<tk2dSprite>().SortingOrder = 18;

		}
		if(toolPatchCounter==2){
			GameObject.Find("car").GetComponent<tk2dSprite>().SortingOrder = 1;
			GameObject.Find("carDirt (2)").GetComponent<tk2dSprite>().SortingOrder = 15;
			GameObject.Find("carDirt (2)").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("carDirt (3)").GetComponent<tk2dSprite>().SortingOrder = 15;
			GameObject.Find("carDirt (3)").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("carDirt (1)").GetComponent<tk2dSprite>().SortingOrder = 16;
			GameObject.Find("carDirt (4)").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("carDirt (5)").GetComponent<MeshRenderer>().enabled = true;

			GameObject.Find("dustTyreRIght").GetComponent<tk2dSprite>().SortingOrder = -17;
			GameObject.Find("DusTyreLeft").GetComponent<tk2dSprite>().SortingOrder = -17;
			GameObject.Find("carTyreRight (1)1").GetComponent<tk2dSprite>().SortingOrder = -18;
			GameObject.Find("carTyreLeft (1)1").GetComponent<tk2dSprite>().SortingOrder = -18;
		}
		else if(toolPatchCounter==3){
			GameObject.Find("carDirt (1)").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("carDirt (3)").GetComponent<MeshRenderer>().enabled = false;
			isDone = true;
			isTowelDone = true;
		}
		else if(toolPatchCounter==5){
			// Tool six scrubs only its own sphere cells, so grid-one scoring stays off.
			isDone = true;
			GameObject.Find("carDirt (5)").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("carTyreRight (1)").GetComponent<tk2dSprite>().SortingOrder = 18;
			GameObject.Find("carTyreLeft (1)").GetComponent<tk2dSprite>().SortingOrder = 18;
		}
		else if(toolPatchCounter==6){
			GameObject.Find("carDirt (5)").GetComponent<MeshRenderer>().enabled = false;
		}

	}

	/// <summary>
	/// Disabling the carDirt (4) collider stops the towel overlap test; the camera pan and car
	/// drive then start together.
	/// </summary>
	public void nextBtn(int i){
		GameObject.Find("Completion Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
		GameObject.Find("carDirt (4)").GetComponent<BoxCollider>().enabled = false;
		nextScene();
		destroyMaskPrefabs();

	}
	public void backBtn(int i){
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
		Application.LoadLevel(2);
	}
	/// <summary>
	/// A k of 1 loads level 2; any other value loads level 1.
	/// </summary>
	public void finalBtnFun(int k){
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
		if(k==1)
			Application.LoadLevel(2);
		else
			Application.LoadLevel(1);
	}
	/// <summary>
	/// Completion callback of the car tween in moveandRotateWheels; it halts both wheel rotation
	/// tweens so the wheels stop turning when the car arrives.
	/// </summary>
	void stopMove(){
		iTween.Stop(GameObject.Find("carTyreRight"));
		iTween.Stop(GameObject.Find("carTyreLeft"));
	}
	/// <summary>
	/// Steps the bar only on exact hit counts: 3 gives 0.1, each further 3 hits adds 0.1 up to 0.5
	/// at 15, then 0.7 at 18, 0.9 at 21 and full at 25; counts in between keep the last width.
	/// </summary>
	void showProgressBar(int k){
		if(k == 3	){
			GameObject.Find("progress").transform.localScale = new Vector3(0.1f,1,1);
		}
		if(k == 6	){
			GameObject.Find("progress").transform.localScale = new Vector3(0.2f,1,1);
		}
		if(k == 9	){
			GameObject.Find("progress").transform.localScale = new Vector3(0.3f,1,1);
		}
		if(k == 12	){
			GameObject.Find("progress").transform.localScale = new Vector3(0.4f,1,1);
		}
		if(k == 15	){
			GameObject.Find("progress").transform.localScale = new Vector3(0.5f,1,1);
		}
		if(k == 18	){
			GameObject.Find("progress").transform.localScale = new Vector3(0.7f,1,1);
		}
		if(k == 21	){
			GameObject.Find("progress").transform.localScale = new Vector3(0.9f,1,1);
		}
		if(k == 25	){
			GameObject.Find("progress").transform.localScale = new Vector3(1,1,1);
		}

	}
	/// <summary>
	/// Starts the car at x -8.59 and drives it to 9.62 over 6 s while both wheels spin; the camera
	/// pan in nextScene runs 7 s to x 9.6.
	/// </summary>
	void moveandRotateWheels(){
		GameObject.Find("CarMaterials").transform.localPosition = new Vector3(-8.59f,0.3497266f,0);
		iTween.MoveTo(GameObject.Find("CarMaterials"), iTween.Hash("x", 9.62f,"time",6f, "Easetype", iTween.EaseType.linear, "onComplete", "stopMove", "oncompletetarget", gameObject));
		iTween.RotateBy(GameObject.Find("carTyreRight"), iTween.Hash("z", -100f,"speed", 150f));
		iTween.RotateBy(GameObject.Find("carTyreLeft"), iTween.Hash("z", -100f,"speed", 150f));
	}
	/// <summary>
	/// Checks isPlaying first so repeated calls don't restart the clip.
	/// </summary>
	void spraySound(){
		if(!GameObject.Find("spray").GetComponent<AudioSource>().isPlaying)
			GameObject.Find("spray").GetComponent<AudioSource>().Play();
	}
	void nextScene(){	
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 9.6f,"time",7f, "Easetype", iTween.EaseType.linear, "onComplete", "", "oncompletetarget", gameObject));
		GameObject.Find("Next").SetActive(false);
		GameObject.Find("prev").SetActive(false);
		moveandRotateWheels();
	}
	void callPointer(Vector3 Pos){
		GameObject.Find("Pointer").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("Pointer").transform.localPosition =  Pos;
	}

	/// <summary>
	/// When the alpha reaches 0 the towel stage ends: k becomes 5 and the counter 4, so the next
	/// patchRemover call raises it to 5, and grid scoring resumes for tool five.
	/// </summary>
	void alphadecrease(float value){
		alphaValue -= value;
		Debug.Log("alpha value:"+alphaValue);
		GameObject.Find("carDirt (4)").GetComponent<tk2dSprite>().color = new Color(1,1,1,alphaValue);
		if(alphaValue <= 0){
			isTowelDone = false;
			k=5;
			enableTool(k);
			isDone = false;
			toolPatchCounter = 4;
			callPointer(new Vector3(0.51f,1.05f,2f));
			GameObject.Find("Tool4").SetActive(false);
			GameObject.Find("carDirt (5)").GetComponent<tk2dSprite>().SortingOrder =16;
		}


	}


	

}
