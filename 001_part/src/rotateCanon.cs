using UnityEngine;
    
    
[System.Serializable()]
public class rotateCanon : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Vector3 v = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 t = Input.mousePosition - v;
        // Atan2 gives radians in -π..π, so this yields degrees -180..180; cursor straight up-right
        // gives 45.
        float num = Mathf.Atan2(t.y, t.x) * 180f / Mathf.PI;
        // Rotating about forward (z) spins the cannon in the screen plane, replacing any earlier
        // rotation.
        transform.rotation = Quaternion.AngleAxis(num, Vector3.forward);
    }

    public virtual void Main()
    {
    }
}
