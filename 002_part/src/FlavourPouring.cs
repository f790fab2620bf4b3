/*
 * Runs a timed flavour-machine sequence: the cover slides in, and the content flips back and forth
 * while a stove sound plays. It then switches from the selected flavour's liquid sprite to its ice
 * sprite, and the cover slides out so the next button can spring into view. Start launches the
 * first tween, whose completion calls StartMixing; two coroutines then run side by side until
 * changeFlavor stops them. The button handlers load fixed scene indices.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FlavourPouring : MonoBehaviour 
{


	AudioSource thisAudio;
	public GameObject[] items;
	int count=0;
	bool isCollide=false;
	int cuttingLoop;
	int cuttingCount=11;
	int cornDropCount;
	int cornCount;
	public GameObject cornWithPeaces;
	Vector3 updatePos;
	int CornTurnNo;

	void Awake () 
	{
	
	}

	void Start () {
		thisAudio=GetComponent<AudioSource>();
		GameObject.Find("icecream").GetComponent<tk2dSprite>().SetSprite("liquid"+GameManager.Instance.selectedFlavour);
		// Slides the cover to local x 0.02 over 1 s after a 1 s delay; StartMixing runs only when
		// that tween completes.
		iTween.MoveTo(GameObject.Find("machineCover"), iTween.Hash("x", 0.02f, "time", 1f, "islocal", true, "delay", 1f, "easeType", "linear", "onComplete", "StartMixing", "oncompletetarget", gameObject));
	}
	
	void Update()
	{
	}
	void StartMixing()
	{
		GameObject.Find("stovesound").GetComponent<AudioSource>().Play();
		StartCoroutine(rotateFlavor());
		StartCoroutine(changeFlavor());
	}
	/// <summary>
	/// Flips the content horizontally every 0.4 s by negating x scale, starting a fresh copy of
	/// itself each cycle, so it loops until StopAllCoroutines in changeFlavor.
	/// </summary>
	IEnumerator rotateFlavor()
	{
		GameObject.Find("icecream").transform.localScale=new Vector3(-1.6f,1.6f,1f);
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("icecream").transform.localScale=new Vector3(1.6f,1.6f,1f);
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(rotateFlavor());
	}
	IEnumerator changeFlavor()
	{
		// The ice sprite appears 10 s after mixing starts, and the cover starts moving away after
		// another 10 s.
		yield return new WaitForSeconds(10);
		GameObject.Find("icecream").GetComponent<tk2dSprite>().SetSprite("ice"+GameManager.Instance.selectedFlavour);
		yield return new WaitForSeconds(10);
		iTween.MoveTo(GameObject.Find("machineCover"), iTween.Hash("x", 7.65f, "time", 1f, "islocal", true, "delay", 1f, "easeType", "linear", "onComplete", "showDialogue", "oncompletetarget", transform.gameObject));
		// Ends the flip loop and this coroutine; the cover tween already started keeps running and
		// later calls showDialogue.
		StopAllCoroutines();
	}
	void showDialogue(){
		
		GameObject.Find("stovesound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Completion Sound").GetComponent<AudioSource>().Play();
		// Springs the next button to local x 2.31 over 2 s.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 2.31f, "time", 2f, "islocal", true, "easeType", iTween.EaseType.spring, "onComplete", string.Empty, "oncompletetarget", transform.gameObject));
	}

	public void nextBtn()
	{
		// The ad is skipped only when the unlock flag is stored as true.
		if(!PlayerPrefsX.GetBool("UNLOCK_REMOVEADS"))
		{
			adsManager.Instance.showAppLovin();
		}
		Application.LoadLevel(5);
	}
	public void backBtn()
	{
		Application.LoadLevel(3);
	}
	}
