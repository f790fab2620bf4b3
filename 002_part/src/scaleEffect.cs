/*
 * Loops a squash-and-stretch on this object: action1 to action4 each start a scale tween whose
 * onComplete calls the next, and action4 calls action1 again.
 */
using UnityEngine;

public class scaleEffect : MonoBehaviour {
	public float delay, time;
	// Use this for initialization
	void Start () {
		action1 ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void action1()
	{
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1f, "y", 0.9f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine, "onComplete", "action2", "oncompletetarget", transform.gameObject));

	}
	void action2()
	{
		// The stretch lasts time; action3 holds the same target for 0.2 s, so one cycle takes
		// about 0.1 + time + 0.2 + delay + 0.1 s.
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 0.9f, "y", 1f, "time", time, "easeType", iTween.EaseType.easeOutSine, "onComplete", "action3", "oncompletetarget", transform.gameObject));
		
	}
	void action3()
	{
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 0.9f, "y", 1f, "time", 0.2f, "easeType", iTween.EaseType.easeOutSine,"onComplete","action4","oncompletetarget", transform.gameObject));
		
	}
	void action4()
	{
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1f, "y", 0.9f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine,"delay", delay,"onComplete","action1","oncompletetarget", transform.gameObject));
		
	}
}
