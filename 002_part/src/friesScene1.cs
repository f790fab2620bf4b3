/*
 * Drives a potato peeling step from Update by checking collider overlaps every frame. Dragging the
 * sack potato onto PotatoCol puts the potato on the board and gives dragging to the knife. Each
 * knife hit then starts a tween whose completion calls resetValue, which reveals a peel and
 * re-arms cutting. After five cuts the sack becomes draggable again for the next potato, and the
 * pointer hint switches between the sack path and the knife path to match.
 */
using UnityEngine;

public class friesScene1 : MonoBehaviour {

	public GameObject potato;
	private bool isCuttingEnabled;
	private int potatoInc;
	private int cuttingCount;

	void Start () 
	{
		showPointer(1);
		adsManager.Instance.RequestInterstitial();
		adsManager.Instance.showAdmobIntertitial();

	}
	
	// Update is called once per frame
	void Update () {

// removeDrag destroys this BoxCollider, so once the potato is placed this check stays false for as
// long as the collider is gone.
if(GameObject.Find("PotatoFromSack").GetComponent<BoxCollider>()){
		if(GameObject.Find("PotatoFromSack").GetComponent<BoxCollider>().bounds.Intersects(GameObject.Find("PotatoCol").GetComponent<BoxCollider>().bounds)){
			potato.SetActive(true);
			removeDrag(GameObject.Find("PotatoFromSack"));
cuttingCount++;
				GameObject.Find("PotatoFromSack").transform.localPosition=new Vector3(3.08f,1.85f,0);
			GameObject.Find("PotatoFromSack").GetComponent<SpriteRenderer>().enabled=false;
			addDrag(GameObject.Find("knife"));
			isCuttingEnabled=true;
			showPointer(2);
			GameObject.Find("sparkPartticle").GetComponent<ParticleSystem>().Play();

			for(int i=1;i<=5;i++){
				GameObject.Find("1 ("+i+")").GetComponent<SpriteRenderer>().enabled=true;
			}
		}
}
		

		if(isCuttingEnabled)
		{
			if(GameObject.Find("PotatoCol").GetComponent<BoxCollider>().bounds.Intersects(GameObject.Find("knifeCol").GetComponent<BoxCollider>().bounds)){
				potatoInc++;
				// Cutting stays off during the knife tween so that one overlap counts as a single
				// cut; resetValue turns it back on.
				isCuttingEnabled=false;
				GameObject.Find("button Push").GetComponent<AudioSource>().Play();
				GameObject.Find("knife").transform.localPosition=new Vector3(-1.85f,-0.4f,0);
				iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("y", -1.84f, "time", .5f,"Easetype", iTween.EaseType.linear,"onComplete","resetValue","oncompletetarget",transform.gameObject));
				// potatoInc runs from 1 to 5 here, matching the five sprites "1 (1)" to "1 (5)"
				// shown when the potato was placed.
				GameObject.Find("1 ("+potatoInc+")").GetComponent<SpriteRenderer>().enabled=false;
			}
		}

	}

	private void resetValue(){
		GameObject.Find("knife").transform.localPosition=new Vector3(-2.83f,-0.42f,0);
		isCuttingEnabled=true;
		GameObject.Find("peel"+potatoInc).GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("sparkPartticle").GetComponent<ParticleSystem>().Play();

		Debug.Log("potato counter"+potatoInc);
		// On the fifth cut the counter resets, the peels are hidden and the sack potato can be
		// dragged again.
		if(potatoInc>=5){
			potatoInc=0;
			isCuttingEnabled=false;
			GameObject.Find("Completion Sound").GetComponent<AudioSource>().Play();
			addDrag(GameObject.Find("PotatoFromSack"));
			GameObject.Find("PotatoFromSack").GetComponent<SpriteRenderer>().enabled=true;
			showPointer(1);
			removeDrag(GameObject.Find("knife"));

			potato.SetActive(false);

			for(int i=1;i<=5;i++){
				GameObject.Find("peel"+i).GetComponent<SpriteRenderer>().enabled=false;
			}


		}
		// cuttingCount counts placed potatoes, so from the third potato onward every finished cut
		// reveals the next button.
		if(cuttingCount>2){
			GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled=false;
			removeDrag(GameObject.Find("PotatoFromSack"));
			GameObject.Find("sparkPartticle").GetComponent<ParticleSystem>().Play();
			GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		}
	}
	public void backbtn()
	{
		Application.LoadLevel(1);
	}

	public void nextbtn()
	{
		Application.LoadLevel(3);
	}

	void addDrag(GameObject obj)
	{
		obj.AddComponent<Drag>();
		
		obj.GetComponent<BoxCollider>().center=new Vector3(0, 0,0 );
	}
	void removeDrag(GameObject obj)
	{
		Destroy(obj.GetComponent<Drag>());
		Destroy(obj.GetComponent<BoxCollider>());

	}
	void blinking(GameObject obj1)
	{
		
		
		iTween.ScaleTo(obj1,iTween.Hash("x",(1.1f),"y",(1.1f),"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"time", 0.4f));
	}

	/// <summary>
	/// Stopping the Pointer's tweens first keeps the old loop from running alongside the new one;
	/// any k other than 1 or 2 just leaves the pointer stopped.
	/// </summary>
	void showPointer(int k)
	{Debug.Log("k value"+k);
		iTween.Stop(GameObject.Find("Pointer"));
		if(k==1){
			CallPointer(1.75f,1.96f,-0.56f,-0.25f);
		}
		if(k==2)
		{
			CallPointer (-2.16f, 0.5f, 0.33f, 0.5f);
		}
	}


	public void CallPointer(float startx,float starty,float endX,float endy)
	{
		GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("Pointer").transform.localPosition=new Vector3(startx,starty,10);
		iTween.MoveTo(GameObject.Find("Pointer"),iTween.Hash("x",endX,"y",endy,"easeType","linear","time",1.2f,"islocal",true,"delay",(0.4f),"loopType",iTween.LoopType.loop,"onComplete","","oncompletetarget",transform.gameObject));
		
	}
	
}
