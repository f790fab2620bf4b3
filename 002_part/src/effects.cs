/*
 * Pops each object in obj into place in turn: every 0.9 seconds the next one springs to its local
 * Pos entry, so Pos needs at least obj's length.
 */
using UnityEngine;
using System.Collections;

public class effects : MonoBehaviour {

	public GameObject[] obj;
	public Vector3[] Pos;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void callButtonEffect()
	{
		StartCoroutine(startPoppingButtons());
	}

	IEnumerator startPoppingButtons()
	{
		for(int i=0;i<obj.Length;i++){
			
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(obj[i],iTween.Hash("x",Pos[i].x,"y",Pos[i].y,"islocal",true,"time",1f,"easeType","spring"));

		}
			
		}
	
}
