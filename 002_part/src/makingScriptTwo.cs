/*
 * Runs a drag-and-drop ingredient step. One object from items at a time is made draggable and
 * pulsing, a looping pointer hints at the drag path, and Update watches for that object's collider
 * meeting the "rect" collider. On a hit, the item loses Drag and its collider. Then the matching
 * bowl sprite appears (or, for indices 9 and 10, the item snaps into place and changes sprite),
 * and updateNextTool advances count after a delay to arm the next item. count is the shared cursor
 * into items and into showPointer's table, and isCollide gates Update so each item is handled once
 * until updateNextTool clears it. Start also slides the tools in, hides the next button, and pans
 * the camera or changes level from GameManager.Instance.SelectedScene.
 */
using UnityEngine;
using System.Collections;

public class makingScriptTwo : MonoBehaviour
{
	AudioSource thisAudio;//audio for button click
	/// <summary>
	/// Ingredients in the order they must be placed; count indexes this array.
	/// </summary>
	public GameObject[] items;
	/// <summary>
	/// Index of the active item; starts at 0, or at 1 when SelectedDumpling is 1.
	/// </summary>
	private int count;
	/// <summary>
	/// True while the current item is placed and waiting for updateNextTool, so Update skips
	/// detection meanwhile.
	/// </summary>
	private bool isCollide = false;

	public GameObject[] ItemsToCut;
	private int TotalItemPieces = 7;
	private int CuttingCount = 0;
	private int arrItem = 0;
	private string cuttingItemStr;
	private int Temp = 1;
	
	void Start ()
	{
		showInitialTools ();//show all the  initial tools with animation
		// Scene 61 starts without the hint pointer; SceneFunc pans the camera to x 22.5 for it.
		if (GameManager.Instance.SelectedScene != 61) {
			showPointer (count);
		}
		
		thisAudio = GetComponent<AudioSource> ();	//Getting the audio component for button click
		
		// With SelectedDumpling 1 the first ingredient is skipped: it is hidden, the cursor starts
		// at index 1 and the pointer is redrawn for item 1.
		if (GameManager.Instance.SelectedDumpling == 1) {
			items [count].SetActive (false);
			count = 1;
			showPointer (count);
		}
		// Only the current item is draggable; later items get Drag one at a time in
		// updateNextTool.
		addDrag (items [count]);	//Adding drag component to the current object in the list.
		blinking (items [count]);	 
		// The next button starts hidden and inert here.
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("next").GetComponent<MeshRenderer> ().enabled = false;
		GameManager.Instance.isComeFromGameplay = true;
		SceneFunc ();
		adsManager.Instance.showAdmobIntertitial ();
	}
	
	void Update ()
	{
				
		// isCollide makes the hit branch run once per item; without it the coroutines below would
		// restart every frame while the bounds overlap.
		if (!isCollide) {
			if (items[count].GetComponent<BoxCollider>().bounds.Intersects(GameObject.Find ("rect").GetComponent<BoxCollider>().bounds)) {
				
				disablePointer();
				iTween.Stop (items [count]);
				isCollide = true;
				removeDrag (items[count]);
				items[count].GetComponent<MeshRenderer>().sortingOrder = 50;
				// Items 9 and 10 are not poured into the bowl: they snap to a fixed spot, show
				// their first child, swap sprite and wait 3 s before advancing.
				if (count == 9 || count == 10 ) {
					items[count].transform.localPosition = new Vector3 (-5.189229f, 3.300038f, 0);
					items[count].transform.GetChild(0).gameObject.SetActive(true);
					StartCoroutine (updateNextTool (3f));

					if(count == 9)
						items[count].GetComponent<tk2dSprite>().SetSprite("ingre_32");
					else
						items[count].GetComponent<tk2dSprite>().SetSprite("ingre_09");
				}
				else
				{
					// bowlMaterials reads count after 0.2 s, before updateNextTool increments it
					// at 0.3 s, so placing item 3 lights bowlitem3 at sorting order 13; a bowl
					// delay above 0.3 s would read the next index.
					StartCoroutine (updateNextTool (0.3f));
					StartCoroutine (bowlMaterials (GameObject.Find ("bowlitem" + count), 0.2f));
				}
			}
		}		
	}

	/// <summary>
	/// Plays the sparkle sound and burst, zeroes CuttingCount, re-arms detection and increments
	/// Temp.
	/// </summary>
	void reset ()
	{

		GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play();
		GameObject.Find("Burst (6)").GetComponent<ParticleSystem>().Play();
		CuttingCount = 0;
		isCollide = false;
		Temp++;
	}
	/// <summary>
	/// Shows and plays obj's sprite animation; when the clip ends, onAnimationCompleted advances to
	/// the next tool with no delay.
	/// </summary>
	void startAnimation (GameObject obj)
	{
		obj.GetComponent<MeshRenderer>().enabled = true;
		obj.GetComponent<tk2dSpriteAnimator>().Play();
		obj.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = onAnimationCompleted;
	}
	/// <summary>
	/// After 0.4 s re-arms detection and shifts ItemsToCut[arrItem] 0.2 units right in local x,
	/// keeping y and forcing z to 0.
	/// </summary>
	IEnumerator enableKnife()
	{
		yield return new WaitForSeconds(0.4f);
		isCollide = false;
		ItemsToCut[arrItem].transform.localPosition = new Vector3(ItemsToCut[arrItem].transform.localPosition.x + 0.2f, ItemsToCut[arrItem].transform.localPosition.y, 0);
	}
	void onAnimationCompleted(tk2dSpriteAnimator obj1,tk2dSpriteAnimationClip obj2)
	{
		StartCoroutine (updateNextTool (0f));
	}

	/// <summary>
	/// Hides items[count] after delay and arms the next one; on the last index count does not move,
	/// so only the hide, sparks and particle reorder happen. Index 11 gets drag and pulse but is
	/// slid to local x -5.16 with no pointer, and isCollide stays true, so Update stops checking.
	/// Reaching index 7 slides in the second tool set.
	/// </summary>
	IEnumerator updateNextTool (float delay)
	{
		yield return new WaitForSeconds (delay);
		items[count].SetActive (false);
		StartCoroutine(emitSpark());
		if (count < items.Length - 1) {
			count++;
			Debug.Log ("count" + count);
			addDrag (items [count]);
			blinking (items [count]);
			if (count != 11) {
				showPointer (count);	
				isCollide = false;
				if(count == 7)
				{
					showTools();
				}
			} 
			else {
				iTween.MoveTo (items[count], iTween.Hash ("x", -5.16f, "islocal", true));
			}
		}
		// Runs whichever branch was taken, setting the salt particles to sorting order -20.
		GameObject.Find("saltParticle").GetComponent<ParticleSystemRenderer>().sortingOrder = -20;
	}
	
	/// <summary>
	/// Expects a BoxCollider on obj and recentres it on the object's origin; that box is what
	/// Update tests against rect.
	/// </summary>
	void addDrag (GameObject obj)
	{
		obj.AddComponent<Drag> ();				//setting drag component to the object 
		obj.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
	}
	
	/// <summary>
	/// Strips both so the placed item can no longer be dragged; Destroy takes effect at the end of
	/// the frame.
	/// </summary>
	void removeDrag (GameObject obj)
	{
		Destroy (obj.GetComponent<Drag> ());	// destroying the current drag component
		Destroy(obj.GetComponent<BoxCollider>());
	}

	/// <summary>
	/// Pulses scale up to 1.1 on a 0.4 s ping-pong loop until Update stops the item's tweens on
	/// placement.
	/// </summary>
	void blinking (GameObject obj1)
	{	
		iTween.ScaleTo (obj1, iTween.Hash ("x", 1.1f, "y", 1.1f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 0.4f));
	}

	IEnumerator bowlMaterials (GameObject obj, float delay)
	{
		yield return new WaitForSeconds (delay);
		obj.GetComponent<MeshRenderer>().enabled = true;
		// Sorting order count+10 draws later ingredients above earlier ones.
		obj.GetComponent<MeshRenderer>().sortingOrder = count+10;
	}
	
	/// <summary>
	/// Stores k as SelectedScene before loading so the next level can read it; 51 loads level 3,
	/// anything else level 4.
	/// </summary>
	public void backBtn (int k)
	{
		thisAudio.Play ();
		GameManager.Instance.SelectedScene = k;
		if(GameManager.Instance.SelectedScene == 51)
			Application.LoadLevel(3);
		else 
			Application.LoadLevel(4);
	}
	public void nextBtn (int k)
	{
		thisAudio.Play ();
		GameManager.Instance.SelectedScene = k;
		Application.LoadLevel(4);
	}
	/// <summary>
	/// Plays the sparkle sound and emits fireworks for 1 s, drawn at sorting order 100.
	/// </summary>
	public IEnumerator emitSpark()
	{
		GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play();
		GameObject.Find ("Fireworks").GetComponent<EllipsoidParticleEmitter> ().emit = true;
		GameObject.Find ("Fireworks").GetComponent<ParticleRenderer> ().sortingOrder = 100;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Fireworks").GetComponent<EllipsoidParticleEmitter> ().emit = false;
	}
	/// <summary>
	/// Slides ItemSc28 to ItemSc211 to their local x, staggered 0.1 s apart; called when count
	/// reaches 7.
	/// </summary>
	private void showTools()
	{
		iTween.MoveTo (GameObject.Find ("ItemSc28"), iTween.Hash ("x", -9.420584f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.12f));
		iTween.MoveTo (GameObject.Find ("ItemSc29"), iTween.Hash ("x",-9.203566f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.22f));
		iTween.MoveTo (GameObject.Find ("ItemSc210"), iTween.Hash ("x", -2.56f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.32f));
		iTween.MoveTo (GameObject.Find ("ItemSc211"), iTween.Hash ("x", -2.205645f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.42f));

	}
	/// <summary>
	/// Slides ItemSc21 to ItemSc27 in, with delays rising by 0.1 s from 0.22 s to 0.82 s.
	/// </summary>
	private void showInitialTools()
	{
		iTween.MoveTo (GameObject.Find ("ItemSc21"), iTween.Hash ("x", -9.44f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.22f));
		iTween.MoveTo (GameObject.Find ("ItemSc22"), iTween.Hash ("x", -9.51f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.32f));
		iTween.MoveTo (GameObject.Find ("ItemSc23"), iTween.Hash ("x", -8.28f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.42f));
		iTween.MoveTo (GameObject.Find ("ItemSc24"), iTween.Hash ("x", -2.51f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.52f));
		iTween.MoveTo (GameObject.Find ("ItemSc25"), iTween.Hash ("x", -1.95f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.62f));
		iTween.MoveTo (GameObject.Find ("ItemSc26"), iTween.Hash ("x", -2.69f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.72f));
		iTween.MoveTo (GameObject.Find ("ItemSc27"), iTween.Hash ("x", -4.35f, "islocal", true, "easeType", iTween.EaseType.easeOutBack, "time", 1f, "delay", 0.82f));
	}

	public void disablePointer()
	{
		GameObject.Find ("Pointer").GetComponent<MeshRenderer> ().enabled = false;
	}

	/// <summary>
	/// Shows the pointer at the start point with z 10 and loops it linearly to the end point every
	/// 1.2 s after a 0.4 s delay.
	/// </summary>
	public void CallPointer (float startx, float starty, float endX, float endy)
	{
		GameObject.Find ("Pointer").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("Pointer").transform.localPosition = new Vector3 (startx, starty, 10);	
		iTween.MoveTo (GameObject.Find ("Pointer"), iTween.Hash ("x", endX, "y", endy, "easeType", "linear", "time", 1.2f, "delay", 0.4f, "loopType", iTween.LoopType.loop, "onComplete", string.Empty, "oncompletetarget", transform.gameObject));
	}

	/// <summary>
	/// Stopping the old tween first keeps loops from stacking. Indices 0 to 10 each have their own
	/// start but share one end point; any other k starts nothing.
	/// </summary>
	void showPointer(int k)
	{
		Debug.Log ("k value" + k);
		iTween.Stop (GameObject.Find ("Pointer"));
		if (k == 0) {
			CallPointer (9.71581f, 0.5189605f, 12.69094f, -0.8006537f);
		} else if (k == 1) {
			CallPointer (9.739802f,-1.25652f, 12.69094f, -0.8006537f);
		} else if (k == 2) {
			CallPointer (10.96344f, -2.648113f, 12.69094f, -0.8006537f);
		} else if (k == 3) {
			CallPointer (15.97798f, 1.022813f, 12.69094f, -0.8006537f);
		} else if (k == 4) {
			CallPointer (16.40985f, -0.8486395f, 12.69094f, -0.8006537f);
		} else if (k == 5) {
			CallPointer (15.81003f, -2.336205f, 12.69094f, -0.8006537f);
		} else if (k == 6) {
			CallPointer (13.81861f, -2.576134f, 12.69094f, -0.8006537f);
		} else if (k == 7) {
			CallPointer (9.661061f, 0.04204297f, 12.69094f, -0.8006537f);
		} else if (k == 8) {
			CallPointer (9.867622f, -2.478011f, 12.69094f, -0.8006537f);
		} else if (k == 9) {
			CallPointer (15.9612f, 0.2692614f, 12.69094f, -0.8006537f);
		} else if (k == 10) {
			CallPointer (15.75464f, -1.197328f, 12.69094f, -0.8006537f);
		}
	}
	/// <summary>
	/// Pans the camera's world x to i over 1 s after 0.1 s.
	/// </summary>
	private void sceneSwitcher(float i)
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", i, "easeType", iTween.EaseType.linear, "time", 1f, "delay", 0.1f));
	}
	/// <summary>
	/// The checks are independent: 52 pans to x 12.9, 61 to x 22.5, 62 loads level 5 at once, and
	/// other scenes leave the camera alone.
	/// </summary>
	private void SceneFunc()
	{
		if (GameManager.Instance.SelectedScene == 52)
			sceneSwitcher (12.9f);	//switches to making2 side
		if (GameManager.Instance.SelectedScene == 61)
			sceneSwitcher (22.5f);
		if (GameManager.Instance.SelectedScene == 62)
			Application.LoadLevel (5);
	}
}
