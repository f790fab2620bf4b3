using UnityEngine;


public class waterShooter : MonoBehaviour {
	/// <summary>
	/// throwSpeed is the drop's launch impulse; the speeds and h, v are set but not used in any
	/// launch below.
	/// </summary>
	Vector3 throwSpeed = new Vector3(0,1,40);
	bool isDrag;
	public GameObject ball;
	float horizontalSpeed = 5.0F;
	float verticalSpeed = 5.0F;
	public Transform obj;
	private Vector3 camR;
	// Use this for initialization
	float h, v;
	void Start () {
		horizontalSpeed = 5.0F;
		verticalSpeed = 5.0F;
	}
	
	// Update is called once per frame
	void Update () {

		if(isDrag == true){
			
			h = horizontalSpeed * Input.GetAxis("Mouse X");
			v = verticalSpeed * Input.GetAxis("Mouse Y");
			
			// Only horizontal mouse motion aims, turning around local z; the minus sign makes a
			// drag to the right turn clockwise.
			transform.Rotate(0,0, -h);
			
		}
	}
	void OnMouseDrag(){
	}
	void OnMouseDown(){
		isDrag = true;
	}
	void OnMouseUp(){

		isDrag = false;

		// Releasing the mouse fires a drop at the shooter's position and rotation, pushed by
		// throwSpeed in the drop's own axes.
		GameObject drop = (GameObject)Instantiate(ball, transform.position, transform.rotation);
		drop.GetComponent<Rigidbody>().AddTorque(transform.forward);
		drop.GetComponent<Rigidbody>().AddRelativeForce(throwSpeed, ForceMode.Impulse);

	}
}
