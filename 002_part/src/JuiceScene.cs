/*
 * Runs eight juicing cycles and then a completion screen. After six seconds the lemon is shown and
 * tweened down. Arrival calls juiceFilling, whose fill tween names resetAll as its callback, and
 * resetAll either lowers the lemon again or ends the sequence. The loop is chained only through
 * iTween onComplete strings sent to this GameObject, so those strings must match the method names
 * here. count is the state carried between cycles.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class JuiceScene : MonoBehaviour
{
    public GameObject[] lemons;
    bool isCollide;
    int count=0;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(letsSqeeze());
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator letsSqeeze()
    {
        // The first squeeze waits six seconds after the scene starts.
        yield return new WaitForSeconds(6);
        GameObject.Find("lemon").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("drops").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("character grinder_loop").GetComponent<AudioSource>().Play();
        movementLemon();

    }
    IEnumerator resetAll()
    {
        GameObject.Find("lemon").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("juiceDrops").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("character grinder_loop").GetComponent<AudioSource>().Stop();
        GameObject.Find("drops").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("lemon").GetComponent<MeshRenderer>().enabled = false;
        // Puts the lemon back at its raised start height so the next lowering tween begins from
        // the same point.
        GameObject.Find("lemon").transform.localPosition = new Vector3(0.000f, 7.690f, 0f);
        // count holds finished cycles. It starts at 0 and becomes 1 after the first cycle, so
        // cycles repeat while it is below 8, and the eighth reset (count 8) takes the completion
        // branch.
        count++;
        yield return new WaitForSeconds(0.5f);
        if (count < 8)
        {
            // Empties the juice to zero height so the next four-second fill starts from the
            // bottom.
            GameObject.Find("lemonJuice").transform.localScale = new Vector3(1, 0, 1);
            GameObject.Find("lemon").GetComponent<MeshRenderer>().enabled = true;
            movementLemon();
        }
        else
        {
            GameObject.Find("Completion Sound").GetComponent<AudioSource>().Play();
            GameObject.Find("text").GetComponent<tk2dSprite>().SetSprite("dialogue_14");
            GameObject.Find("blacksheet").transform.localPosition = new Vector3(6.350f, 0, 0);
            GameObject.Find("Character").transform.localPosition = new Vector3(6.360f, 9.170f, 0);
            StartCoroutine(GameManager.Instance.showDialgue(3.05f));
            iTween.MoveTo(GameObject.Find("next1"), iTween.Hash("x", 2.538248f, "time", 2f, "islocal", true, "easeType", iTween.EaseType.spring, "onComplete", string.Empty, "oncompletetarget", gameObject));
            // The interstitial is skipped once the saved UNLOCK_REMOVEADS flag is true.
            if (!PlayerPrefsX.GetBool("UNLOCK_REMOVEADS"))
            {
                adsManager.Instance.showAdmobIntertitial();
            }
        }
    }
    void movementLemon()
    {
        // Lowers the lemon to local y 0.874 after a 0.3 s delay, and on arrival iTween calls
        // juiceFilling on this object.
        iTween.MoveTo(GameObject.Find("lemon"), iTween.Hash("y", 0.8742106f, "time", 1f, "islocal", true, "delay", 0.3f, "easeType", iTween.EaseType.easeInOutBounce, "onComplete", "juiceFilling", "oncompletetarget", transform.gameObject));

    }
    void juiceFilling()
    {
        GameObject.Find("character grinder_loop").GetComponent<AudioSource>().Play();
        GameObject.Find("lemon").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("drops").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("juiceDrops").GetComponent<ParticleSystem>().Play();
        // Grows the juice to full height linearly over four seconds, then calls resetAll, which
        // closes the loop.
        iTween.ScaleTo(GameObject.Find("lemonJuice"), iTween.Hash("y", 1f, "time", 4f, "easeType", "linear", "onComplete", "resetAll", "oncompletetarget", transform.gameObject));
    }

    public void backBtn()
    {
        Application.LoadLevel(4);
    }
    public void nextBtn()
    {
        Application.LoadLevel(5);
    }
}
