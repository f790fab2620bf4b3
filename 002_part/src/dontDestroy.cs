/*
 * Keeps its game object alive across scene loads once started.
 */
using UnityEngine;

public class dontDestroy : MonoBehaviour {

	void Awake () 
	{
	
	}
	
	void Start (){
		DontDestroyOnLoad (gameObject);
	}
	void Update () {
	
	}
}
