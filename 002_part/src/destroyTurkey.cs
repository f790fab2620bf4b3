using UnityEngine;

public class destroyTurkey : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {

		// Removes objects that have fallen below y = -7, so they don't pile up.
		if(gameObject.transform.position.y<-7f){
			Destroy(gameObject);
		}
	}
}
