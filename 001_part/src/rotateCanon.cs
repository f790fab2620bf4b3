/*
 * Every frame, rotates this object about the world Z axis so its local X axis points toward the
 * mouse cursor on screen.
 */
using UnityEngine;
    
    
[System.Serializable()]
public class rotateCanon : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 dir = Input.mousePosition - screenPos;
        // Atan2 measures from screen right, so a cursor straight above the object gives 90
        // degrees.
        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }

    public virtual void Main()
    {
    }
}
