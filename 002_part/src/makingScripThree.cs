/*
 * Drives a cooking step by testing collider overlaps every frame: a spoon carried from bowl to
 * plate is counted as a dip, and dumpling pieces dropped into the water are counted as pieces.
 * Update notices each overlap once behind a bool gate and hands the timed follow-up to a
 * coroutine, enableTool for dips and enableDumpling for pieces, which reopens the gate when it
 * ends. After the third dip, a machine tween's completion calls enableWater; after the fifth piece
 * the next1 button appears. showPointer picks the looping hint that CallPointer animates.
 */
using UnityEngine;
using System.Collections;

public class makingScripThree : MonoBehaviour {
	private AudioSource thisAudio;
	public GameObject[] items; 
	private int count = 0;
	/// <summary>
	/// Closes the water check from a drop until enableDumpling reopens it a second later; after the
	/// fifth piece it stays true.
	/// </summary>
	private bool isCollide=false;
	public GameObject[] ItemsToCut;
	/// <summary>
	/// Dips so far; enableTool compares it with 3 to choose another round or the machine phase.
	/// </summary>
	private int dipCount = 0;
	/// <summary>
	/// Pieces dropped so far; it also names the placed copy to reveal, DumplingPieace1,
	/// DumplingPieace2 and on.
	/// </summary>
	private int pieceCount = 0;
	private string cuttingItemStr="";
	private bool isSpoonFilled =false;
	private bool isSpoonOnPlate =false;
	public GameObject hands;
	
	void Start(){
		thisAudio = GetComponent<AudioSource>();

		addDrag(items[count]);
		blinking(items[count]);
		// next1 stays hidden and unclickable until enableDumpling turns both its button and
		// renderer on after the fifth piece.
		GameObject.Find ("next1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("next1").GetComponent<MeshRenderer> ().enabled = false;
		GameManager.Instance.isComeFromGameplay = true;
		Debug.Log ("GameManager.Instance.SelectedScene"+GameManager.Instance.SelectedScene);
		// Only scene 61 gets hint 15 at the start, half a second late via showPoint.
		if (GameManager.Instance.SelectedScene == 61) {
			StartCoroutine (showPoint ());
		}
		if (GameManager.Instance.SelectedDumpling == 1) {
			GameObject.Find ("bowlitemm0").GetComponent<tk2dSprite> ().SetSprite ("mixedvegi2_03");
		}else{
			GameObject.Find ("bowlitemm0").GetComponent<tk2dSprite> ().SetSprite ("mixedchick2_03");
		}


		adsManager.Instance.showAdmobIntertitial ();

	}
	IEnumerator showPoint(){
		yield return new WaitForSeconds (0.5f);
		showPointer(15);

	}
	
	
	
	/// <summary>
	/// Every named object must exist and be active, since GameObject.Find returns null otherwise
	/// and the GetComponent call then throws.
	/// </summary>
	void Update () {


		// isSpoonFilled gates the bowl check so one dip counts once; dipCount rises by one per
		// dip.
		if (isSpoonFilled==false) {
			if (GameObject.Find ("Spoon").GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find ("rectBowl").GetComponent<BoxCollider> ().bounds)) {
				isSpoonFilled = true;
				dipCount++;
				GameObject.Find ("Spoon").GetComponent<tk2dSprite> ().SetSprite ("inbowl");
				showPointer (16);
			} 
		}

		// isSpoonOnPlate gates the plate check so one drop starts enableTool once; enableTool
		// clears it with isSpoonFilled when fewer than three dips are done.
		if (isSpoonFilled==true && isSpoonOnPlate==false) {
			if (GameObject.Find ("Spoon").GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find ("Plate").GetComponent<BoxCollider> ().bounds)) {
				// While enableTool runs, 2+3+1+1 = 7 seconds pass before the spoon is shown again.
				isSpoonOnPlate = true;
				GameObject.Find ("Spoon").GetComponent<tk2dSprite> ().SetSprite("ontable");
				GameObject.Find ("Plate (2)").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find ("Spoon").GetComponent<MeshRenderer> ().enabled = false;
				StartCoroutine(enableTool());
				disablePointer();
			} 
		}

		if (isCollide==false) {
			if (GameObject.Find ("DumplingPieace").GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find ("waterRect").GetComponent<BoxCollider> ().bounds)) {
				isCollide=true;
				pieceCount++;
				// removeDrag destroys the Drag and BoxCollider here; enableDumpling rearms the
				// piece one second later.
				removeDrag(GameObject.Find("DumplingPieace"));
				// pieceCount is already incremented, so the first drop reveals DumplingPieace1 and
				// the fifth DumplingPieace5.
				GameObject.Find("DumplingPieace"+pieceCount).GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find("DumplingPieace").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("DumplingPieace").transform.localPosition = new Vector3(1.026379f,0.4176576f,0.7382813f);
				StartCoroutine(enableDumpling());
			} 
		}
	}
	/// <summary>
	/// Celebrates each drop, waits one second, then reopens the check and rearms the piece. For
	/// pieceCount 1 to 4 the piece can be dropped again; on the fifth, 5 &gt; 4 slides
	/// Hand&amp;Dumplings away and shows next1 before the wait, and afterwards isCollide is set
	/// true again so no sixth drop is counted.
	/// </summary>
	public IEnumerator enableDumpling(){
		if (pieceCount > 4) {
			removeDrag (GameObject.Find ("DumplingPieace"));
			iTween.MoveTo (GameObject.Find ("Hand&Dumplings"), iTween.Hash ("x", 6.59f, "easeType", "linear", "time", .1f, "delay", .1f, "islocal", true, "onComplete", string.Empty, "oncompletetarget", gameObject));
			GameObject.Find ("next1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("next1").GetComponent<MeshRenderer> ().enabled = true;
		}
		GameObject.Find ("Burst (6)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		isCollide = false;
		addDrag(GameObject.Find("DumplingPieace"));
		addSize (GameObject.Find ("DumplingPieace"));
		if (pieceCount > 4) {
			disablePointer();
			isCollide = true;
		}
	}
	
	private void addDrag(GameObject obj){
		obj.AddComponent<Drag>();
		obj.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
		
		
	}
	
	private void addSize(GameObject obj){
		obj.GetComponent<BoxCollider>().size = new Vector3(1.87f,2.4f, 0);
	}
	
	private void removeDrag(GameObject obj){
		Object.Destroy(obj.GetComponent<Drag>()); 
		Object.Destroy(obj.GetComponent<BoxCollider>()); 
	}
	
	private void blinking(GameObject obj1)
	{
		
		iTween.ScaleTo(obj1, iTween.Hash("x", 1.1f, "y", 1.1f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 0.4f));
	}
	
	
	
	/// <summary>
	/// Plays the click sound and loads build index 1; nextBtn loads index 3.
	/// </summary>
	public void backBtn(){
		thisAudio.Play ();
		Application.LoadLevel(1);
	}
	
	public void nextBtn(){
		thisAudio.Play ();
		Application.LoadLevel(3);
	}
	/// <summary>
	/// Plays the hands after a spoon drop and restores plate and spoon over seven seconds. Below 3
	/// dips it reopens both spoon gates and shows hint 15, so dips 1 and 2 each start another
	/// round; the third calls machineFunc and tweens the bowl, the plate and the MakingItemssC2 and
	/// BOWLITEMSMIX groups to lower local y positions.
	/// </summary>
	public IEnumerator enableTool(){
		yield return new WaitForSeconds (2f);
		hands.SetActive (true);
		yield return new WaitForSeconds (3f);
		hands.SetActive (false);
		GameObject.Find ("Plate (2)").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("Plate (1)").GetComponent<tk2dSprite> ().SetSprite("images_06");
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Plate (1)").GetComponent<tk2dSprite> ().SetSprite("wrapper");
		GameObject.Find ("Spoon").GetComponent<tk2dSprite> ().SetSprite ("ontable");
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Spoon").GetComponent<MeshRenderer> ().enabled = true;
		if (isSpoonFilled) {
			GameObject.Find ("Burst (6)").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
		}
		if (dipCount < 3) {
			showPointer(15);
			isSpoonFilled = false;
			isSpoonOnPlate = false;
		}else{
			
			machineFunc();
			iTween.MoveTo (GameObject.Find ("rectBowl"), iTween.Hash ("y", -61.319233f, "easeType", "linear", "time", .1f, "delay", .1f, "islocal", true, "onComplete", string.Empty, "oncompletetarget", gameObject));
			
			
			
			
			
			iTween.MoveTo (GameObject.Find ("Plate"), iTween.Hash ("y", -31.319233f, "easeType", "linear", "time", .2f, "delay", .2f, "islocal", true, "onComplete", string.Empty, "oncompletetarget", gameObject));
			
			iTween.MoveTo (GameObject.Find ("MakingItemssC2"), iTween.Hash ("y", -71.31924f, "easeType", "linear", "time", .1f, "delay", .3f, "islocal", true, "onComplete", string.Empty, "oncompletetarget", gameObject));
			iTween.MoveTo (GameObject.Find ("BOWLITEMSMIX"), iTween.Hash ("y", -101.31924f, "easeType", "linear", "time", .1f, "delay", .3f, "islocal", true, "onComplete", string.Empty, "oncompletetarget", gameObject));
		}
	}
	/// <summary>
	/// Turns the Fireworks emitter on for one second, with sorting order 100 so it draws above
	/// lower orders.
	/// </summary>
	public IEnumerator emitSpark(){
		GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Fireworks").GetComponent<EllipsoidParticleEmitter> ().emit = true;
		GameObject.Find ("Fireworks").GetComponent<ParticleRenderer> ().sortingOrder = 100;
		yield return new WaitForSeconds(1f);
		GameObject.Find ("Fireworks").GetComponent<EllipsoidParticleEmitter> ().emit = false;
	}
	public void disablePointer(){
		GameObject.Find ("Pointer").GetComponent<MeshRenderer> ().enabled = false;
	}
	/// <summary>
	/// Shows the pointer at the start point with z 10 and loops it to the end point every 1.2
	/// seconds after a 0.4 second delay.
	/// </summary>
	public void CallPointer(float startx, float starty, float endX, float endy) {
		
		GameObject.Find ("Pointer").GetComponent<MeshRenderer> ().enabled = true;
		
		GameObject.Find ("Pointer").transform.localPosition = new Vector3 (startx, starty, 10);
		
		
		
		
		
		
		iTween.MoveTo (GameObject.Find ("Pointer"), iTween.Hash ("x",endX, "y", endy, "easeType", "linear", "time",1.2f, "delay", .4f, "loopType",iTween.LoopType.loop, "onComplete", string.Empty, "oncompletetarget", gameObject.transform.gameObject));
	}
	/// <summary>
	/// When the one-second slide ends, iTween sends the enableWater message to this object, which
	/// starts the water phase.
	/// </summary>
	private void machineFunc(){
		iTween.MoveTo (GameObject.Find ("Machine"), iTween.Hash ("x", 1.319233f, "easeType", "linear", "time", 1, "delay", .4f, "islocal", true, "onComplete", "enableWater", "oncompletetarget", gameObject.transform.gameObject));
		
	}
	private void enableWater(){
		GameObject.Find ("water").GetComponent<MeshRenderer> ().enabled = true;
		showPointer (17);
		iTween.MoveTo (GameObject.Find ("Hand&Dumplings"), iTween.Hash ("x", 1.319233f, "easeType", "linear", "time", 1, "delay", .8f, "islocal", true, "onComplete", string.Empty, "oncompletetarget", gameObject.transform.gameObject));
		
		StartCoroutine (moveWater ());
	}
	/// <summary>
	/// Flips the water's x scale every 0.3 seconds; each pass starts a fresh copy of itself and
	/// ends, so the loop lasts while this component runs coroutines.
	/// </summary>
	public IEnumerator moveWater(){
		GameObject.Find ("water").transform.localScale = new Vector3 (1,1,1);
		yield return new WaitForSeconds (.3f);
		GameObject.Find ("water").transform.localScale = new Vector3 (-1,1,1);
		yield return new WaitForSeconds (.3f);
		StartCoroutine (moveWater ());
		
	}
	/// <summary>
	/// Maps a hint number to start and end points; iTween.Stop runs first so pointer loops never
	/// stack. Hints 0 to 10 share one end point; 15 is shown when a dip is due, 16 after a dip, 17
	/// when the water appears, and any other number only stops the pointer's tween.
	/// </summary>
	private void showPointer(int k){
		print ("k value"+k);
		iTween.Stop (GameObject.Find ("Pointer"));
		if (k == 0) {
			CallPointer(9.715810f,0.5189605f,12.69094f,-0.8006537f);
		} else if (k == 1) {
			CallPointer(9.739802f,-1.25652f,12.69094f,-0.8006537f);
		}else if (k == 2) {
			CallPointer(10.96344f,-2.648113f,12.69094f,-0.8006537f);
		}else if (k == 3) {
			
			CallPointer(15.97798f,1.022813f,12.69094f,-0.8006537f);
		}else if (k == 4) {
			CallPointer(16.40985f,-0.8486395f,12.69094f,-0.8006537f);
		}else if (k == 5) {
			CallPointer(15.81003f,-2.336205f,12.69094f,-0.8006537f);
		} else if (k == 6) {
			CallPointer(13.81861f,-2.576134f,12.69094f,-0.8006537f);
		}else if (k == 7) {
			CallPointer(9.661061f,0.04204297f,12.69094f,-0.8006537f);
		}else if (k == 8) {
			CallPointer(9.867622f,-2.478011f,12.69094f,-0.8006537f);
		}else if (k == 9) {
			CallPointer(15.9612f,0.2692614f,12.69094f,-0.8006537f);
		}else if (k == 10) {
			CallPointer(15.75464f,-1.197328f,12.69094f,-0.8006537f);
		}
		
		else if (k == 15) {
			CallPointer(22.44072f,-1.49894f,19.99666f,-1.017825f);
		}else if (k == 16) {
			CallPointer(21.02701f,-1.116897f,24.55399f,-0.9187529f);
		}else if (k == 17) {
			CallPointer(25.23437f,-0.0925774f,21.54088f,-0.3841688f);
		}
		
		
	}
}
