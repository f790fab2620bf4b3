using UnityEngine;

/// <summary>
/// Holds no behaviour; every callback is empty.
/// </summary>
public class Ad : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	void OnGUI()
	{
	
	}


	// Update is called once per frame
	void Update () {
	
	}
}
