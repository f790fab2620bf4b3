/*
 * Grows the object's y scale to 1.08 over 6 s; then oncompleteFunc enables the next button and its
 * SpriteRenderer and plays the completion sound and particles.
 */
using UnityEngine;

public class scaleSlush : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("y", 1.08f, "easeType", iTween.EaseType.linear, "time", 6f,"onComplete","oncompleteFunc", "oncompletetarget",transform.gameObject));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void oncompleteFunc()
	{
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Completion Sound (1)").GetComponent<AudioSource> ().Play();
		GameObject.Find("Complection_Par1").GetComponent<ParticleSystem>().Play();
	}
}
