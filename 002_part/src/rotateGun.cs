using UnityEngine;

public class rotateGun : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Aims the object's local up axis at the mouse. The minus 90 turns the atan2 angle,
		// measured from +x, into one measured from +y.
		Vector3 dir = Camera.main.ScreenToWorldPoint (Input.mousePosition) - transform.position;
		dir.Normalize ();

		float angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.Euler (0f, 0f, angle - 90);
	}

	void OnMouseUp ()
	{


	}
}
