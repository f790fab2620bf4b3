/*
 * Half a second after start, and then every 3 seconds, spawns two copies of the referenced object
 * at random points and throws each one upward with an impulse.
 */
using UnityEngine;

public class turkeysc1 : MonoBehaviour {

	[SerializeField]
	GameObject appleReference;

	Vector3 throwForce = new Vector3 (0f, 4f, 0f);

	// Use this for initialization
	void Start () {

		InvokeRepeating ("spawnTurkey", 0.5f, 3f);

	}

	// Update is called once per frame
	void Update () {

	}

	//繰り返し複製するリプロメソッド
	void spawnTurkey(){
		for (byte i = 0; i < 2; i++) {
			GameObject turkey = Instantiate (appleReference,new Vector3(Random.Range(-2.38f,2.38f),Random.Range(-0.15f,3.11f),10),Quaternion.identity)as GameObject;
			
			turkey.GetComponent<Rigidbody>().AddForce(throwForce,ForceMode.Impulse);
		}
	}
}
