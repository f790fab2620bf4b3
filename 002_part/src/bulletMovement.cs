using UnityEngine;

public class bulletMovement : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}



	/// <summary>
	/// Only objects tagged "Turkey" are destroyed; the log runs after Destroy, which is fine
	/// because Unity destroys at the end of the frame.
	/// </summary>
	void OnTriggerEnter(Collider collision){
	
		if(collision.gameObject.CompareTag("Turkey")){
		
			Destroy(collision.gameObject);
			Debug.Log("collision.gameObject"+collision.gameObject.name);
		}
	
	}



}
