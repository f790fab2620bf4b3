/*
 * Once a second, tints the attached particle system with a random colour and moves the object to
 * the next of a fixed set of points on the plane z = 10. Start launches the spark coroutine, which
 * calls showColor before showSpark, waits, then starts itself again, so the loop lasts until the
 * game object is deactivated or destroyed.
 */
using UnityEngine;
using System.Collections;

public class sparkScript : MonoBehaviour {

	/// <summary>
	/// Step counter for showSpark; it starts at 0, so the first call moves the object to the first
	/// position.
	/// </summary>
	private int count;

	// Use this for initialization
	void Start () {

		StartCoroutine (spark ());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator spark(){

		showColor ();
		showSpark ();

		yield return new WaitForSeconds (1f);

		StartCoroutine (spark ());
	}

	void showSpark(){
		
		// The counter is reset before it is incremented, so after passing 5 the sequence starts
		// again at position 1.
		if (count > 5) {
			count = 0;
		}
		count++;
		
		switch (count) {
		case 1:
			transform.position = new Vector3 (2.76f, 0.87f, 10f);
			break;
			
		case 2:
			transform.position = new Vector3 (3.43f, -1.92f, 10f);
			break;
			
		case 3:
			transform.position = new Vector3 (6.89f, 0.13f, 10f);
			break;
			
		case 4:
			transform.position = new Vector3 (9.73f, -0.66f, 10f);
			break;
			
		case 5:
			transform.position = new Vector3 (6.18f, 1.83f, 10f);
			break;
		}
	}

	void showColor(){
		
		// The integer overload of Random.Range excludes the upper bound, so this gives 1 to 8.
		switch(Random.Range(1,9)){
		case 1:
			GetComponent<ParticleSystem>().startColor = Color.blue;
			break;
		case 2:
			GetComponent<ParticleSystem>().startColor = Color.yellow;
			break;
		case 3:
			GetComponent<ParticleSystem>().startColor = Color.green;
			break;
		case 4:
			GetComponent<ParticleSystem>().startColor = Color.cyan;
			break;
		case 5:
			GetComponent<ParticleSystem>().startColor = Color.magenta;
			break;
		case 6:
			GetComponent<ParticleSystem>().startColor = Color.gray;
			break;
		case 7:
			GetComponent<ParticleSystem>().startColor = Color.red;
			break;
		case 8:
			GetComponent<ParticleSystem>().startColor = Color.white;
			break;
		}
	}

}
