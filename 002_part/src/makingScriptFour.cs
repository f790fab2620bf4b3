/*
 * Runs a four-item assembly step as a chain of three overlap targets: the armed item must reach
 * col1, then step2 must reach col2, then step3 must reach col3, and finishing the fourth item
 * shows the next button and plays a well-done sound. Update tests one overlap at a time, chosen by
 * flag1 to flag3, where false means that stage is live; each stage closes its own flag and opens
 * the next, and the third opens flag1 again for the following item. Each stage swaps the visible
 * help panel through enableHelp and moves the pointer through showPointer.
 */
using UnityEngine;
using System.Collections;

public class makingScriptFour : MonoBehaviour {
	private AudioSource thisAudio;
	public GameObject[] items; 
	/// <summary>
	/// Item in progress, 0 to 3; it also picks which child of "4" is revealed when an item is
	/// finished.
	/// </summary>
	private int count = 0;
	private bool isCollide=false;
	public GameObject[] ItemsToCut;
	/// <summary>
	/// enableHelp indexes 0 to 2, so at least three panels are needed.
	/// </summary>
	public GameObject[] help;
	private int CuttingCount = 0;
	private int pieceCount = 0;
	private string cuttingItemStr="";
	private bool isSpoonFilled =false;
	public GameObject hands;
	/// <summary>
	/// false marks the live stage; only flag1 starts false, so the col1 stage runs first.
	/// </summary>
	private bool flag1=false;
	private bool flag2=true;
	private bool flag3=true;
	private bool flag4=true;
	int helpCount=0;
	void Start(){
		thisAudio = GetComponent<AudioSource>();
		
		addDrag(items[count]);
		blinking(items[count]);
		Debug.Log ("GameManager.Instance.SelectedScene"+GameManager.Instance.SelectedScene);
		adsManager.Instance.RequestInterstitial ();
		adsManager.Instance.showAdmobIntertitial ();
		
	}
	IEnumerator showPoint(){
		yield return new WaitForSeconds (0.5f);
		showPointer(1);
		
	}
	
	
	
	void Update () {

		if (flag1 == false) {
			if (items[count].GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find("col1").GetComponent<BoxCollider> ().bounds)) {
				flag1=true;
				flag2=false;
				items[count].SetActive(false);
				enableHelp(1);
				GameObject.Find("2").transform.GetChild(0).GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("2").transform.GetChild(0).GetComponent<MeshRenderer>().enabled=true;
				showPointer(2);
			} 
		}

		if (flag2 == false) {
			if (GameObject.Find ("step2").GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find("col2").GetComponent<BoxCollider> ().bounds)) {
				flag2=true;
				flag3=false;
				items[count].SetActive(false);
				enableHelp(2);
				GameObject.Find("2").transform.GetChild(0).GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("3").transform.GetChild(0).GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("3").transform.GetChild(0).GetComponent<MeshRenderer>().enabled=true;
				showPointer(3);
			} 
		}

		if (flag3 == false) {
			if (GameObject.Find ("step3").GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find("col3").GetComponent<BoxCollider> ().bounds)) {
				flag3=true;
				// Reopening flag1 loops back to the first stage for the next item.
				flag1=false;
				items[count].SetActive(false);
				enableHelp(0);

				showPointer(1);
				GameObject.Find("Complection_Par1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("3").transform.GetChild(0).GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("4").transform.GetChild(count).GetComponent<MeshRenderer>().enabled=true;
				// count 0, 1 and 2 advance to items 1, 2 and 3; at count 3 the fourth item is done
				// and the step ends.
				if(count<3){
					count++;
					addDrag(items[count]);
					blinking(items[count]);
				}else{
					// This runs after showPointer(1) above, so the pointer ends hidden; once
					// inactive, GameObject.Find no longer returns it.
					GameObject.Find("Pointer").SetActive(false);
					help[0].SetActive(false);
					GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
					GameObject.Find ("next").GetComponent<MeshRenderer> ().enabled = true;
					GameObject.Find("welldone (1)").GetComponent<AudioSource>().Play();
				}
			} 
		}
	}
	/// <summary>
	/// Deactivates every panel, then activates help[k], so one panel shows; k must be below
	/// help.Length.
	/// </summary>
	private void enableHelp(int k){
		for (int i=0; i<help.Length; i++) {
			help[i].SetActive(false);		
		}
		help [k].SetActive (true);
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
	/// Plays the click sound and loads build index 4; nextBtn loads index 6.
	/// </summary>
	public void backBtn(){
		thisAudio.Play ();
		Application.LoadLevel(4);
	}
	
	public void nextBtn(){
		thisAudio.Play ();
		Application.LoadLevel(6);
	}
	/// <summary>
	/// Shows "right" and runs the hand Animator for three seconds, then hides them and
	/// cheeseinhand; a second later it plays Complection_Par1, 2 or 3, as integer Random.Range
	/// excludes 4.
	/// </summary>
	public IEnumerator enableTool(){
		yield return new WaitForSeconds (2f);
		GameObject.Find("right").GetComponent<MeshRenderer>().enabled=true;
		hands.GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds (3f);
		hands.GetComponent<Animator>().enabled=false;
		GameObject.Find("right").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("right").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("cheeseinhand").GetComponent<MeshRenderer> ().enabled = false;

		yield return new WaitForSeconds (1f);
		
		GameObject.Find("Complection_Par"+Random.Range(1,4)).GetComponent<ParticleSystem>().Play();
		if (CuttingCount < 3) {
			GameObject.Find ("spoon").GetComponent<MeshRenderer> ().enabled = true;
			showPointer(15);
			isSpoonFilled = false;
		}else{
			GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("next").GetComponent<MeshRenderer> ().enabled = false;

		}
	}
	public void CallPointer(float startx, float starty, float endX, float endy) {
		
		GameObject.Find ("Pointer").GetComponent<SpriteRenderer> ().enabled = true;
		
		GameObject.Find ("Pointer").transform.localPosition = new Vector3 (startx, starty, 10);

		iTween.MoveTo (GameObject.Find ("Pointer"), iTween.Hash ("x",endX, "y", endy, "easeType", "linear", "time",1.2f, "delay", .4f, "loopType",iTween.LoopType.loop, "onComplete", string.Empty, "oncompletetarget", gameObject.transform.gameObject));
	}
	/// <summary>
	/// iTween.Stop runs first so pointer loops never stack; hint 1 is shown after an item is
	/// finished, 2 and 3 when the second and third stages open.
	/// </summary>
	private void showPointer(int k){
		print ("k value"+k);
		iTween.Stop (GameObject.Find ("Pointer"));
		if (k == 1) {
			CallPointer(-0.46f,-1.26f,1.4f,0.65f);
		} else if (k == 2) {
			CallPointer(1.59f,0.7f,-2.04f,0.7f);
		}else if (k == 3) {
			CallPointer(-2.18f,0.63f,-1.05f,3.55f);
		}
	}
}
