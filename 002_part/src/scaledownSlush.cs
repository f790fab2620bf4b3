/*
 * Shrinks the object's y scale to 0 over 6 s; when done, oncompleteFunc plays the completion sound
 * and particles, shows and enables Replay, and disables the drinkBox button.
 */
using UnityEngine;

public class scaledownSlush : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("y", 0f, "easeType", iTween.EaseType.linear, "time", 6f,"onComplete","oncompleteFunc","oncompletetarget",transform.gameObject));
	}
	
	// Update is called once per frame
	void Update () {	
	}
	void oncompleteFunc()
	{
		GameObject.Find ("Completion Sound (1)").GetComponent<AudioSource> ().Play();
		GameObject.Find("Complection_Par1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Replay").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Replay").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("drinkBox").GetComponent<tk2dButton> ().enabled = false;
	}
}
