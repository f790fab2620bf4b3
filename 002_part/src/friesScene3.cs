/*
 * Runs a frying step as a chain of timed coroutines. Pressing ON starts the smoke and the oil
 * pouring, and the oil sprite fades in. Once it is opaque, the plate slides in with a pointer
 * hint. Update then waits for selectedFries to overlap friesinPlate, and eight seconds later the
 * cooked sprite and next button appear; nextbtn picks the following scene from GameManager's
 * selectedFlavour.
 */
using UnityEngine;
using System.Collections;

public class friesScene3 : MonoBehaviour {

	public Sprite afterSteam;
	public GameObject spr;
	public GameObject oilBottle;
	private float alphaValue;
	private bool isDone;

	void Start () 
	{
		adsManager.Instance.RequestInterstitial();
		adsManager.Instance.showAdmobIntertitial();
	}
	
	// Update is called once per frame

	void Update () {
	
		// isDone makes the overlap act only once; without it, the fries coroutine would restart on
		// every frame of contact.
		if(!isDone){
			
			if(GameObject.Find("selectedFries").GetComponent<BoxCollider>().bounds.Intersects(GameObject.Find("friesinPlate").GetComponent<BoxCollider>().bounds)){
				isDone=true;
				GameObject.Find("selectedFries").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
				GameObject.Find("plate").SetActive(false);
				GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled=false;
			StartCoroutine(fries());
			spark();
				
				
			}
		}
	}


	public void onbtn(int i)
	{
		GameObject.Find("Smoke Bulk").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled=false;
		iTween.Pause(GameObject.Find("ON"));
		GameObject.Find("ON").GetComponent<tk2dButton>().enabled=false;
		StartCoroutine(oilPouring());
		spark();

	}

	IEnumerator fries()
	{
		yield return new WaitForSeconds(8f);
		spark();
		GameObject.Find("selectedFries").GetComponent<SpriteRenderer>().sprite=afterSteam;
		GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
	}

	IEnumerator oilPouring()
	{
		yield return new WaitForSeconds(1f);

		oilBottle.SetActive(true);
		// The fade runs on its own, apart from this coroutine, which only shows the bottle for
		// three seconds.
		StartCoroutine(alphaIncrease(0.07f));
		yield return new WaitForSeconds(3f);
		oilBottle.SetActive(false);
	}

	IEnumerator alphaIncrease(float value)
	{
		yield return new WaitForSeconds(0.7f);
		alphaValue=alphaValue+value;
		GameObject.Find("Oil").GetComponent<SpriteRenderer>().color=new Color(1,1,1,alphaValue);
		// Every 0.7 seconds a step adds 0.07 alpha and starts the next step, so the 15th step,
		// about 10.5 seconds in, reaches roughly 1.05 and ends the fade.
		StartCoroutine(alphaIncrease(0.07f));
		if(alphaValue>=1){
			// StopAllCoroutines also cancels the step started just above, along with every other
			// coroutine on this component.
			StopAllCoroutines();
			showPointer(1);
			iTween.MoveTo(GameObject.Find("plate"),iTween.Hash("x",(-0.78f),"time",1,"islocal",true,"easeType",iTween.EaseType.linear,"onComplete","","oncompletetarget",gameObject.transform.gameObject));
		
		}
		
	}
	public void backbtn()
	{
		Application.LoadLevel(4);
	}
	public void nextbtn()
	{
		Debug.Log("GameManager.Instance.selectedFlavour number"+GameManager.Instance.selectedFlavour);
		// Flavour 1 loads scene 6; any other value loads scene 7.
		if(GameManager.Instance.selectedFlavour==1)
		{
			Application.LoadLevel(6);
		}else
		{
			Application.LoadLevel(7);
		}
		
	}

	void spark(){
		GameObject.Find("sparkPartticle").GetComponent<ParticleSystem>().Play();
	}

	void showPointer(int k)
	{Debug.Log("k value"+k);
		iTween.Stop(GameObject.Find("Pointer"));
		if(k==1){
			CallPointer(-0.49f, 2.45f, 0.2f, 0.18f);
		}
	}


	public void CallPointer(float startx,float starty,float endX,float endy)
	{
		GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("Pointer").transform.localPosition=new Vector3(startx,starty,10);
		iTween.MoveTo(GameObject.Find("Pointer"),iTween.Hash("x",endX,"y",endy,"easeType","linear","time",1.2f,"islocal",true,"delay",(0.4f),"loopType",iTween.LoopType.loop,"onComplete","","oncompletetarget",transform.gameObject));
		
	}

}
