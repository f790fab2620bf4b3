using UnityEngine;
using System.Collections;

public class blink : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		StartCoroutine ( blinking());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	 /// <summary>
	 /// Cycle: visible 0.2 s, hidden 1.5 s, visible 0.2 s more, then repeat, so about 1.9 s per
	 /// loop.
	 /// </summary>
	 IEnumerator blinking()
	{
		yield return new WaitForSeconds(0.2f);
		gameObject.GetComponent<MeshRenderer>().enabled =  false;


		yield return new WaitForSeconds(1.5f);
		gameObject.GetComponent<MeshRenderer>().enabled =  true;
		yield return new WaitForSeconds(0.2f);
		// Restarts itself rather than looping, so the blinking goes on until the object is
		// disabled or destroyed.
		StartCoroutine(blinking());
	}

}
