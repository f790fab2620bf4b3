/*
 * Runs the fry-cutting step. A shape button sets the shape and potato sprites, stores a mapped
 * shape number in GameManager and enables the lever button. Each lever press then moves the potato
 * and the slice strip along. After three finished batches the step locks the lever and reveals the
 * next button.
 */
using UnityEngine;

public class friesScene2 : MonoBehaviour {

	public Sprite[] potatoShapes; 
	public Sprite[] patatoDesign; 
	private int val;
	private int potatoCount;
	private int selectedDesign;

	void Start () 
	{
		adsManager.Instance.showAppLovin();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void ShapesBtn(int i)
	{
		GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled=true;
		// GameObject.Find only returns active objects, so once the first shape choice hides
		// PeelDesigns, this lookup returns null and the guard skips it.
		if(GameObject.Find("PeelDesigns")!=null)
			GameObject.Find("PeelDesigns").SetActive(false);
		GameObject.Find("SelectedFriesDesign").GetComponent<SpriteRenderer>().sprite=potatoShapes[i-1];

		GameObject.Find("lever").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled=true;
		selectedDesignPotato(i-1);
		spark();

		// Button order and stored shape number differ: buttons 1 to 5 store 5, 3, 4, 1 and 2, and
		// any other value keeps the previous choice.
		if(i==1){
			GameManager. Instance.selectedFrieShape=5;
		}
		if(i==2){
			GameManager. Instance.selectedFrieShape=3;
		}
		if(i==3){
			GameManager. Instance.selectedFrieShape=4;
		}
		if(i==4){
			GameManager. Instance.selectedFrieShape=1;
		}
		if(i==5){
			GameManager. Instance.selectedFrieShape=2;
		}
		
	}

	public void rotateLever(){
		// Each press turns the lever a further 45 degrees, lowers the potato by 0.1 and moves the
		// slices 0.8 to the right.
		val=val+45;
		GameObject.Find("lever").transform.rotation=Quaternion.Euler(0,0,val);
		GameObject.Find("Potato").transform.localPosition=new Vector3(-0.82f,GameObject.Find("Potato").transform.localPosition.y-0.1f,0);
		GameObject.Find("PotatoSlices").transform.localPosition=new Vector3(GameObject.Find("PotatoSlices").transform.localPosition.x+0.8f,0.1212531f,0);

		float slicePos=GameObject.Find("PotatoSlices").transform.localPosition.x;
		// Starting from the reset x of -0.712, the slices reach 0.088, then 0.888, then 1.688. So
		// every third press from that point completes a batch and reveals two fries, and the third
		// batch ends the step.
		if(slicePos>1){
			potatoCount++;
			GameObject.Find("PotatoSlices").transform.localPosition=new Vector3(-0.7120247f,0.1212531f,0);

			if(potatoCount==1){
				GameObject.Find("Potato1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("Potato2").GetComponent<SpriteRenderer>().enabled=true;
			}else if(potatoCount==2){
				GameObject.Find("Potato3").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("Potato4").GetComponent<SpriteRenderer>().enabled=true;

			}else if(potatoCount==3){
				GameObject.Find("Potato5").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("Potato6").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("Potato").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("lever").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("lever").transform.rotation=Quaternion.Euler(0,0,0);

				GameObject.Find("Pointer").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("Completion Sound").GetComponent<AudioSource>().Play();
				GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
			}
			spark();
			}
	}


	public void backbtn()
	{
		Application.LoadLevel(2);
	}
	public void nextbtn()
	{
		Application.LoadLevel(4);
	}

	/// <summary>
	/// The same index that chose from potatoShapes picks the design for all six fries and three
	/// slices, so patatoDesign needs entries for every shape button.
	/// </summary>
	void selectedDesignPotato(int selectedDesignPotato){
		for(int i=1;i<=6;i++)
		GameObject.Find("Potato"+i).GetComponent<SpriteRenderer>().sprite=patatoDesign[selectedDesignPotato];

		for(int i=1;i<=3;i++)
		GameObject.Find("PotatoSlice"+i).GetComponent<SpriteRenderer>().sprite=patatoDesign[selectedDesignPotato];

	}

	void spark(){
		GameObject.Find("sparkPartticle").GetComponent<ParticleSystem>().Play();
	}
}
