using UnityEngine;

public class rotatenscale : MonoBehaviour
{
	// Use this for initialization

	void Start ()
	{
		
		// The scale spring takes 4 seconds, while the 60 degree turn ends after 2.
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring,"time",4));
		iTween.RotateBy (gameObject, iTween.Hash ("z", 60f, "easeType", iTween.EaseType.linear, "time", 2));
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
