/*
 * Starts a looping linear punch-scale on this object, using only the axes whose configured amount
 * is positive.
 */
using UnityEngine;

public class punchScaleEffect : MonoBehaviour {
	public float scaleX = 0.3f, scaleY = 0.3f, time = 1.5f;
	// Use this for initialization
	void Start () {
		// If both amounts are zero or below, no tween starts; for example scaleX 0.3 with scaleY 0
		// punches x only.
		if (scaleX > 0 && scaleY <= 0) 
		{
			iTween.PunchScale (gameObject, iTween.Hash ("x", scaleX, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", time));
		} 
		else if (scaleY > 0 && scaleX <= 0) 
		{
			iTween.PunchScale (gameObject, iTween.Hash ("y", scaleY, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", time));
		} 
		else if (scaleY > 0 && scaleX > 0) 
		{
			iTween.PunchScale (gameObject, iTween.Hash ("x", scaleX, "y", scaleY, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", time));
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
