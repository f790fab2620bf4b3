using UnityEngine;
using System.Collections;

public class splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (gotoMainmenu ());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator gotoMainmenu(){

		// Wait one second so the splash stays visible, then load the scene at build index 1.
		yield return new WaitForSeconds (1f);
		Application.LoadLevel(1);
	}
}
