using UnityEngine;

public class rotateSomething : MonoBehaviour
{
    public float speed;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Speed is in degrees per frame, so the spin rate follows the frame rate.
        gameObject.transform.Rotate(new Vector3(0, 0, speed));
    }
}
