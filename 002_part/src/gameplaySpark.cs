/*
 * Changes the attached particle system's start color once a second using a coroutine that restarts
 * itself.
 */
using UnityEngine;
using System.Collections;

public class gameplaySpark : MonoBehaviour {

	private int count;
	void Start () 
	{

		StartCoroutine(spark());

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator spark(){

		showColor();
		yield return new WaitForSeconds(1);
		
		// Each run starts a fresh copy after one second, so the color loop repeats for as long as
		// the chain keeps running.
		StartCoroutine(spark());
	}

	private void showColor()
	{
		// Resetting once count passes 5 keeps count between 1 and 6. The colors go blue, yellow,
		// green, cyan, magenta and gray, then back to blue, because 6 resets to 0 and then becomes
		// 1.
		if (count > 5) {
			count=0;
				
		}
		count++;

			switch (count) {

			case 1:
				{
					GetComponent<ParticleSystem>().startColor =Color.blue;
					break;
				}
			case 2:
				{

			GetComponent<ParticleSystem>().startColor =Color.yellow;
					break;
				}

			case 3:
				{
			GetComponent<ParticleSystem>().startColor =Color.green;
					break;
				}

			case 4:
				{
			GetComponent<ParticleSystem>().startColor =Color.cyan;
					break;
				}

			case 5:
				{
			GetComponent<ParticleSystem>().startColor =Color.magenta;
					break;
				}
			case 6:
				{
			GetComponent<ParticleSystem>().startColor =Color.gray;
					break;
				}
			case 7:
				{
			GetComponent<ParticleSystem>().startColor =Color.red;
					break;
				}

			case 8:
				{
			GetComponent<ParticleSystem>().startColor =Color.white;
					break;
				}

			default:
				{
			break;
				}
			}

	}
}
