/*
 * Runs a guided ingredient-drop step in which the player drags one entry of items at a time into a
 * bowl. The current item is given a Drag component, a pulsing scale and an animated pointer. Each
 * frame, Update tests that item's box collider against the bowl's. On a hit, it shows the matching
 * bowlItem sprite and schedules updateNextTool to advance count and arm the next item. The
 * isCollide flag gates that test: false means the current item is waiting to be dropped, true
 * means nothing is checked. startMixing later fades in a sprite and reveals the next button, which
 * Start hides.
 */
using UnityEngine;
using System.Collections;

public class scene6Script : MonoBehaviour {

	private AudioSource thisAudio;
	/// <summary>
	/// When false, Update tests items[count] against the bowl every frame; each hit sets it true at
	/// once, so one drop is handled only once until the next item is armed.
	/// </summary>
	bool isCollide = true;
	bool isCollideBeforeCard;
	int TotalItemPieces = 7;
	int Temp = 1;
	public GameObject[] items;
	/// <summary>
	/// Index into items; it also picks the bowlItem name, the pointer path and the bowl sorting
	/// order.
	/// </summary>
	int count;
	public GameObject[] ItemsToCut;
	int CuttingCount;
	int finalItem = 10;
	int arrItem;
	float cameraXvalue;
	string cuttingItemStr;
	string strName;
	/// <summary>
	/// Alpha accumulator for startMixing; it keeps stepping past 1 until it exceeds 2.5, which is
	/// 42 steps of 0.06 from zero, about 4.2 seconds at 0.1 s per step.
	/// </summary>
	float value;
	public GameObject[] selectedCheese;
	public GameObject diag,burning;
	int c;

	void Start () {
		thisAudio = GetComponent<AudioSource>();
		Debug.Log("GameManager.Instance.strName"+GameManager.Instance.isSceneThree);
		Debug.Log("GameManager.Instance.dupming name"+GameManager.Instance.SelectedDumpling);
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = false;
		GameManager.Instance.isComeFromGameplay = true;
		
		// count is still 0 here, so the first item is armed and pointed at.
		showPointer(count);
		isCollide = false;
		addDrag(items[count]);
		blinking(items[count]);
		// For flavour 2, updateNextTool also jumps count from 3 straight to 5.
		if(GameManager.Instance.selectedFlavour==2)
		{
			GameObject.Find("4").SetActive(false);
			GameObject.Find("5").SetActive(false);
		}
		adsManager.Instance.RequestInterstitial();
		adsManager.Instance.showAdmobIntertitial(); 
	}


	void Update () {
		if(!isCollide)
	   {
			if(items[count].GetComponent<BoxCollider>().bounds.Intersects(GameObject.Find("bowl").GetComponent<BoxCollider>().bounds))
			{
				GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled = false;
				iTween.Stop(items[count]);
				isCollide = true;
				removeDrag(items[count]);

				// Items 0, 3, 4 and 5 advance after 0.3 s with the bowl sprite at 0.2 s; other
				// indices are snapped into place and held for 2 s first.
				if(count == 0 || count == 3 ||count == 4 ||count == 5)
				{
					StartCoroutine(updateNextTool(0.3f));
					StartCoroutine(bowlMaterials(GameObject.Find("bowlItem" + count),0.2f));
				}
				else 
				{					
					// Removing Drag stops the item following input, so the fixed localPosition set
					// next holds.
					Destroy(items[count].GetComponent<Drag>());
					items[count].transform.localPosition = new Vector3(28.21686f,1.363261f,0);
					if(count == 1)
					{
						items[count].GetComponent<tk2dSprite>().SetSprite("ingredients_30");
					}
					if(count == 2)
					{
						items[count].GetComponent<tk2dSprite>().SetSprite("ingredients_06");
					}

					StartCoroutine(updateNextTool(2f));
					StartCoroutine(bowlMaterials(GameObject.Find("bowlItem" + count),0.3f));
				}
			}

		}

	}
	/// <summary>
	/// Temp starts at 1, so the first call loads stage 2 through ItemStr and re-enables the drop
	/// check.
	/// </summary>
	void reset()
	{
		GameObject.Find("SPARKLE (2)").GetComponent<AudioSource>().Play();
		GameObject.Find("Burst (7)").GetComponent<ParticleSystem>().Play(); 
		CuttingCount=0;
		isCollide = false;
		Temp++;
		Debug.Log("temp value"+Temp);
		ItemStr(Temp);
		
	}
	void startAnimation(GameObject obj)
	{
		obj.GetComponent<MeshRenderer>().enabled = true;     
		obj.GetComponent<tk2dSpriteAnimator>().Play();
		obj.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = onAnimationCompleted;


	}
	IEnumerator enableKnife()
	{
		yield return new WaitForSeconds(0.4f);
		isCollide = false;
		ItemsToCut[arrItem].transform.localPosition = new Vector3(ItemsToCut[arrItem].transform.localPosition.x+0.01f,ItemsToCut[arrItem].transform.localPosition.y,0);

	}
	private void onAnimationCompleted (tk2dSpriteAnimator obj1, tk2dSpriteAnimationClip obj2) 
	{

	}
	public void activateTool()
	{
		StartCoroutine(updateNextTool(0f));
	}

	/// <summary>
	/// Always hides the current item, then advances count, unless it was the last, where count
	/// stays put.
	/// </summary>
	IEnumerator updateNextTool(float delay)
	{
		yield return new WaitForSeconds(delay);
		GameObject.Find("saltpeppersound (1)").GetComponent<AudioSource>().Stop();
		// Random.Range with int bounds excludes the maximum, so this plays s1 or s2.
		GameObject.Find("s"+Random.Range(1,3)).GetComponent<AudioSource>().Play();

		// The dropped item is hidden before count moves on, so it is hidden even when it was the
		// last.
		items[count].SetActive(false);
		
		StartCoroutine(emitSpark());
		if(count < items.Length - 1)
		{
			count++;
			if(count == 3 && GameManager.Instance.selectedFlavour==2)
			{
				count =5;
			}
			Debug.Log("count"+count);
			addDrag(items[count]);
			blinking(items[count]);
			showPointer(count);
			
			// Item 6 is moved into place by a one-second tween instead, and isCollide stays true,
			// so Update never tests it against the bowl.
			if(count!=6)
			{				
				isCollide = false;
			}
			else 
			{
				GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled = false;
				iTween.MoveTo(items[count],iTween.Hash("x",26.77f,"y",1.75f,"islocal",true,"easeType", iTween.EaseType.linear, "time",1.0f));
			}

		}
		GameObject.Find("saltParticle").GetComponent<ParticleSystemRenderer>().sortingOrder= -20;

	}

	/// <summary>
	/// Each pass starts a fresh coroutine after 0.1 s rather than looping, and every pass after the
	/// first fades finalSpr whatever obj was given.
	/// </summary>
	IEnumerator startMixing(GameObject obj, float inc)
	{
		if(value<=2.5f)
		{
			value+=inc;
			obj.GetComponent<tk2dSprite>().color = new Color(1,1,1,value);
			
			// GameObject.Find returns only active objects, so once the first pass hides the
			// bowlItems, later passes find none.
			if(value<=1)
			{
				for(int a = 0; a<=6;a++)
				{
					if(GameObject.Find("bowlItem" + a)!=null)
					{
						GameObject.Find("bowlItem" + a).SetActive(false);

					}
				}
			}
			yield return new WaitForSeconds(0.100f);
			
			StartCoroutine(startMixing(GameObject.Find("finalSpr"),0.06f));
		}
		else
		{
			// Reached once value exceeds 2.5: it slides the cover in, hides the hand and enables
			// the next button.
			iTween.MoveTo(GameObject.Find("cover"), iTween.Hash("x", 1.46439f, "islocal", true ,"easeType", iTween.EaseType.linear, "time", 1.0f));
			GameObject.Find("s"+Random.Range(1,3)).GetComponent<AudioSource>().Play();
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("Complection_Par3").GetComponent<ParticleSystem>().Play();			
			GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
		}
	}

	void addDrag(GameObject obj)
	{
		obj.AddComponent<Drag>();
		// Centres the collider on the object so the bowl overlap test uses its visible middle.
		obj.GetComponent<BoxCollider>().center = new Vector3(0,0,0);
	}
	void removeDrag(GameObject obj)
	{
		// Only the collider is disabled; the Drag component stays until the item is hidden or
		// destroyed.
		obj.GetComponent<BoxCollider>().enabled= false;

	}
	void blinking(GameObject obj1)
	{
		// Ping-pongs between normal size and 1.1 every 0.4 s until Update stops the tween on a
		// drop.
		iTween.ScaleTo(obj1, iTween.Hash("x",1.1f,"y",1.1f,"easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time",0.4f));

	}
	IEnumerator bowlMaterials(GameObject obj,float delay)
	{
		// count is read after this wait; the bowl delay (0.2 or 0.3 s) is always shorter than the
		// matching updateNextTool delay (0.3 or 2 s), so count still names the dropped item.
		yield return new WaitForSeconds(delay);              
		obj.GetComponent<MeshRenderer>().enabled = true;
		// Later items draw over earlier ones, e.g. item 0 gets order 10 and item 5 gets 15.
		obj.GetComponent<MeshRenderer>().sortingOrder = count+10;
		if(items[count].GetComponent<Animator>()!=null)
		{items[count].GetComponent<Animator>().enabled=false;}
		if(count==0)
		{
			items[count].GetComponent<tk2dSpriteAnimator>().Play();
		}
	}
	public void backBtn(int k)
	{ 
		thisAudio.Play();
		GameManager.Instance.SelectedScene = k;
		Application.LoadLevel(2);
		
	}	
	/// <summary>
	/// Re-arms the current item exactly as Start does for the first one.
	/// </summary>
	public void onbtn()
	{
		burning.SetActive(true);
		showPointer(count);
		GameObject.Find("On").GetComponent<tk2dButton>().enabled = true;
		isCollide = false;
		addDrag(items[count]);//add drag for next object
		blinking(items[count]);//blinking for next object
	}
	public void showDiag()//diag for selecting cheese
	{
		diag.SetActive(true);
	}
	/// <summary>
	/// The chosen number picks the sprite name, e.g. 2 gives "cheese2" on both the cheese object
	/// and bowlItem0.
	/// </summary>
	public void itemClick(int i)
	{
		GameObject.Find("cheeseObj").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("cheeseObj").GetComponent<tk2dSprite>().SetSprite("cheese"+i);//set cheese image according to selection
		diag.SetActive(false);
		GameObject.Find("Item11").SetActive(false);
		
		GameObject.Find("bowlItem0").GetComponent<tk2dSprite>().SetSprite("cheese"+i);
		addDrag(items[count]);
		blinking(items[count]);
		isCollide= false;

		StartCoroutine(emitSpark());
	
	}
	public void recipeBtn(int k)
	{
		thisAudio.Play();
		// Stops the drop check while the recipe card covers the scene; crossBtn puts it back as it was.
		isCollideBeforeCard = isCollide;
		isCollide = true;
		iTween.MoveTo(GameObject.Find("recipeCardMenu"), iTween.Hash("y",0f,"islocal",true, "easeType", iTween.EaseType.easeInOutBounce, "time",0.3f));
		
		
	}
		

	public void crossBtn(int k)
	{
		thisAudio.Play();
		isCollide = isCollideBeforeCard;
		// Slides the card back off-screen to y -30, faster than it came in.
		iTween.MoveTo(GameObject.Find("recipeCardMenu"), iTween.Hash("y",-30f,"islocal",true, "easeType", iTween.EaseType.easeInCirc, "time",0.1f));
		
	}
	
	public void nextBtn(int k)
	{
		thisAudio.Play();
		Application.LoadLevel(4);
		adsManager.Instance.showAppLovin();
	}

	/// <summary>
	/// Picks Complection_Par1 to 3; the trailing one-second wait delays nothing after it.
	/// </summary>
	public 	IEnumerator emitSpark()
	{
		GameObject.Find("SPARKLE (2)").GetComponent<AudioSource>().Play();
		GameObject.Find("Complection_Par" + Random.Range(1,4)).GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// Maps stage 1 to 7 onto an ItemsToCut index, a name prefix and a piece count, and stage 8
	/// stops the drop check; any other value leaves these fields unchanged.
	/// </summary>
	void ItemStr(int no)
	{
		if(no == 1)
		{
			arrItem = 0;
			cuttingItemStr = "chickencut (";
			TotalItemPieces = 14;
		}
		if(no == 2)
		{
			arrItem = 1;
			cuttingItemStr = "carrotcut (";
			TotalItemPieces = 7;
		}
		if(no == 3)
		{
			arrItem = 2;
			cuttingItemStr = "celerycut (";
			TotalItemPieces = 6;
		}
		if(no == 4)
		{
			arrItem = 3;
			cuttingItemStr = "cabagecut (";
			TotalItemPieces = 7;
		}
		if(no == 5)
		{
			arrItem = 4;
			cuttingItemStr = "coriander_";
			TotalItemPieces = 2;

		}
		if(no == 6)
		{
			arrItem = 5;
			cuttingItemStr = "garliccut (";
			TotalItemPieces = 4;
			
		}
		if(no == 7)
		{
			arrItem = 6;
			cuttingItemStr = "oioncut (";
			TotalItemPieces = 6;
			finalItem = 11;
			
		}
		if(no == 8)
		{
			isCollide = true;
		}
		
		
	}
	
	public void disablePointer()
	{
		GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled = false;
	}
	
	/// <summary>
	/// Places the pointer at the start point with z 10, then loops it to the end point every 1.2 s
	/// after a 0.4 s delay.
	/// </summary>
	public void CallPointer(float startx, float starty, float endX, float endy)
	{
		GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("Pointer").transform.localPosition = new Vector3(startx,starty,10);
		iTween.MoveTo(GameObject.Find("Pointer"), iTween.Hash("x",endX,"y",endy, "easeType", "linear", "time", 1.2f, "delay", 0.40f,"islocal", true, "loopType", iTween.LoopType.loop, "onComplete", "", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Stopping the old tween first keeps loops from stacking; indices 6 to 9 share one path, and
	/// any other k leaves the pointer halted where it was.
	/// </summary>
	void showPointer(int k)
	{
		Debug.Log("k value"+k);
		iTween.Stop(GameObject.Find("Pointer"));
		if(k == 0)
		{
			CallPointer(0.67f,1.58f,-0.12f,-1.15f);		
		}
		else if(k == 1)
		{
			CallPointer(0.53f,-0.05f,-0.12f,-1.15f);		
		}
		else if(k == 2)
		{
			CallPointer(-1.46f,2.16f,-0.12f,-1.15f);		
		}
		else if(k == 3)
		{
			CallPointer(-2.84f,1.52f,-0.12f,-1.15f);		
		}
		else if(k == 4)
		{
			CallPointer(-1.79f,0.66f,-0.93f,-1.02f);		
		}
		else if(k == 5)
		{
			CallPointer(-3.12f,0.08f,-0.93f,-1.02f);		
		}
		else if(k == 6)
		{
			CallPointer(-0.8f,2.66f,-0.93f,-1.02f);		
		}
		else if(k == 7)
		{
			CallPointer(-0.8f,2.66f,-0.93f,-1.02f);		
		}
		else if(k == 8)
		{
			CallPointer(-0.8f,2.66f,-0.93f,-1.02f);		
		}
		else if(k == 9)
		{
			CallPointer(-0.8f,2.66f,-0.93f,-1.02f);		
		}
		
		
	}
	
	/// <summary>
	/// Moves the camera horizontally so a different part of the layout fills the view.
	/// </summary>
	private void sceneSwitcher(float i)
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", i, "easeType", iTween.EaseType.easeInCirc, "time", 1.0f, "delay", 0.10f));
	}
	
	
	/// <summary>
	/// Picks a camera x from SelectedScene; 22 and 11 both use 3.3, but 11 hides item7 again, and
	/// 12 loads another level instead.
	/// </summary>
	void SceneFunc()
	{
		GameObject.Find("item7").GetComponent<MeshRenderer>().enabled = true;
		GameManager.Instance.isSceneThree = true;
		if(GameManager.Instance.SelectedScene == 22)
			{
		sceneSwitcher(3.3f);
		}
		if(GameManager.Instance.SelectedScene == 23)
			{
		sceneSwitcher(12.9f);
		}
		if(GameManager.Instance.SelectedScene == 11)
		{
			sceneSwitcher(3.3f);
			GameObject.Find("item7").GetComponent<MeshRenderer>().enabled = false;
		}
		if(GameManager.Instance.SelectedScene == 12)
		{
			Application.LoadLevel(4);
		}
		if(GameManager.Instance.SelectedScene == 13)
		{
			Debug.Log("clcked");
			showPointer(6);
			GameManager.Instance.isSceneThree = false;
			sceneSwitcher(22.42f);

		}
	}
	
}
