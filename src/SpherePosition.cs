using UnityEngine;

public class SpherePosition : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		GameObject player = GameObject.Find ("Player");

		if (player != null) {
			// Scaled by deltaTime, the chase runs 1.5 units per second.
			float speed = 1.5f * Time.deltaTime;
			
			transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed);


		}
	
	}
}
