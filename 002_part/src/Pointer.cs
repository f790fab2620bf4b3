/*
 * Moves a pointer object between two local points in an endless 0.1-second linear ping-pong, first
 * placing it at the start point with z set to 10.
 */
using UnityEngine;

public class Pointer : MonoBehaviour
{
    public GameObject point;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void CallPointer(float startx, float starty, float endX, float endy)
    {
        point.transform.localPosition = new Vector3(startx, starty, 10);
        iTween.MoveTo(point, iTween.Hash("x", endX, "y", endy, "easeType", "linear", "time", 0.1f, "loopType", iTween.LoopType.pingPong, "onComplete", string.Empty, "oncompletetarget", transform.gameObject));
    }
}
