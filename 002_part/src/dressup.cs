/*
 * Runs a customization screen where a category button opens one dialogue and an item button
 * applies the choice. btnPress records the category in temp, which itemSelection reads later to
 * decide whether k picks tyres, spawns a tattoo or swaps the background, so btnPress has to run
 * first. Opening a dialogue turns off dragging and the collider on the existing Tatoo object, and
 * choosing an item or closing with CrossBtn turns them back on.
 */
using UnityEngine;

public class dressup : MonoBehaviour {

	public GameObject[] dialogues;
	public Sprite[] spr;
	public GameObject dressupBtn;
	public GameObject[] locksObj;
	public GameObject videoDialg;
	private int temp;

	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void btnPress(int k)
	{

		// Stores the zero-based category; for example, btnPress(2) shows only dialogues[1] and
		// makes the next itemSelection spawn a tattoo.
		temp=k-1;
			Debug.Log("temp"+temp);
		for(int i=0;i< dialogues.Length; i++)
		{
			if(i==k-1)
			{
				dialogues[i].SetActive(true);
			}else
			{
				dialogues[i].SetActive(false);

			}
		}
	
		dressupBtn.SetActive(false);
		GameObject.Find("Tatoo").GetComponent<itemsDrag>().enabled=false;
		GameObject.Find("Tatoo").GetComponent<BoxCollider>().enabled=false;

	}

	public void itemSelection(int k){




		GameObject.Find("CFX_Firework_Red (3)").GetComponent<ParticleSystem>().Play();

		GameManager. Instance.playRandomSound();


		if(temp==0){
			// Both tyres get the same sprite name, so item 3 becomes "tyre (3)" on each side.
			GameObject.Find("carTyreRight").GetComponent<tk2dSprite>().SetSprite("tyre ("+(k)+")");
			GameObject.Find("carTyreLeft").GetComponent<tk2dSprite>().SetSprite("tyre ("+(k)+")");
			GameObject.Find("Next (1)").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("Next (1)").GetComponent<tk2dButton>().enabled=true;
		}else if(temp==1){

			// Each tattoo choice adds a new object with its own itemsDrag, drawn at sorting order
			// 200 and taking its sprite collection from Tatoo.
			GameObject go=new GameObject("tatoo");
			go.AddComponent<tk2dSprite>();
			go.GetComponent<tk2dSprite>().Collection=GameObject.Find("Tatoo").GetComponent<tk2dSprite>().Collection;
			go.GetComponent<tk2dSprite>().SetSprite("tattoo ("+(k)+")");
			go.AddComponent<itemsDrag>();
			go.GetComponent<tk2dSprite>().SortingOrder=200;
			go.transform.localPosition=new Vector3(6.83f,-1.04318f,10f);
		}else if(temp==2){
			// Here k is one-based, so item 1 uses spr[0].
			GameObject.Find("bg").GetComponent<SpriteRenderer>().sprite=spr[k-1];
		}
		for(int i=0;i< dialogues.Length; i++)
		{
			dialogues[i].SetActive(false);
		}
		dressupBtn.SetActive(true);
		GameObject.Find("Tatoo").GetComponent<itemsDrag>().enabled=true;
		GameObject.Find("Tatoo").GetComponent<BoxCollider>().enabled=true;


	}

	public void CrossBtn(int l)
	{
	Debug.Log("cross btn");

		for(int i=0;i< dialogues.Length; i++)
		{
			dialogues[i].SetActive(false);
		}

		dressupBtn.SetActive(true);
		GameObject.Find("Tatoo").GetComponent<itemsDrag>().enabled=true;
		GameObject.Find("Tatoo").GetComponent<BoxCollider>().enabled=true;

	}
	public void backbtn(int i)
	{

		Application.LoadLevel(3);
	}
	
	public void nextBtn(int i)
	{

		GameObject.Find("Next (1)").SetActive(false);
		GameObject.Find("prev (1)").SetActive(false);
		GameObject.Find("btn11").SetActive(false);
		GameObject.Find("btn22").SetActive(false);
		GameObject.Find("CFX_Firework_Red (4)").GetComponent<ParticleSystem>().Play();
		// Slides FinalButtons to x 7.2 over one second, after a 0.4 second delay.
		iTween.MoveTo(GameObject.Find("FinalButtons"), iTween.Hash("x", 7.2f, "time", 1f, "delay",.4f, "Easetype", iTween.EaseType.easeInBounce,"onComplete","","oncompletetarget",transform.gameObject));
		GameObject.Find("Completion Sound").GetComponent<AudioSource>().Play();
		adsManager.Instance.showAppLovin ();
	}

	public void homeBtn(int i)
	{
		Application.LoadLevel(1);
	}


	public void replyBtn(int i)
	{
		Application.LoadLevel(2);

	}
}
