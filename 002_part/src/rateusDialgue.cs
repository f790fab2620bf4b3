/*
 * Runs a rate-us dialog: showDialgue waits one second, then slides the object named "Rateus" to
 * local x 6.38. Both buttons play the cached click sound, move "Controls" to local y 17.03 and
 * slide "Rateus" back to local x -6.23; the yes button also opens the store page. Start must run
 * first so the sound is cached.
 */
using UnityEngine;
using System.Collections;

public class rateusDialgue : MonoBehaviour {

    public GameObject rateusBg, mainmenu;
    AudioSource thisAudio;
    public GameObject[] logoElements;
    public GameObject jelly;
    
    // Use this for initialization
    void Start () {

        // The yes and later buttons call Play on this, so an AudioSource must sit on this same
        // GameObject.
        thisAudio = GetComponent<AudioSource>();
        
    }
    
    // Update is called once per frame
    void Update () {

    }

    /// <summary>
    /// As a coroutine this only runs when started through StartCoroutine.
    /// </summary>
    public IEnumerator showDialgue()
    {
        yield return new WaitForSeconds(1f);
        // GameObject.Find matches by name among active objects only.
        iTween.MoveTo(GameObject.Find("Rateus"), iTween.Hash("x", 6.38f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.spring, "onComplete", string.Empty, "oncompletetarget", transform.gameObject));
    }

    public void yesbtn()
    {
        thisAudio.Play();

        iTween.MoveTo(GameObject.Find("Controls"), iTween.Hash("y", 17.03f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear, "onComplete", string.Empty, "oncompletetarget", transform.gameObject));
        iTween.MoveTo(GameObject.Find("Rateus"), iTween.Hash("x", -6.23f, "islocal", true, "time", 0.4f, "easeType", iTween.EaseType.spring, "onComplete", string.Empty, "oncompletetarget", transform.gameObject));
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }

    public void laterbtn()
    {
        thisAudio.Play();
        iTween.MoveTo(GameObject.Find("Controls"), iTween.Hash("y", 17.03f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear, "onComplete", string.Empty, "oncompletetarget", transform.gameObject));
        // The only difference from yesbtn is the easeInOutBack ease, where yesbtn uses spring.
        iTween.MoveTo(GameObject.Find("Rateus"), iTween.Hash("x", -6.23f, "islocal", true, "time", 0.4f, "easeType", iTween.EaseType.easeInOutBack, "onComplete", string.Empty, "oncompletetarget", transform.gameObject));

    }

    void emitSpark()
    {
        int temp = Random.Range(1, 3);
    }
}
