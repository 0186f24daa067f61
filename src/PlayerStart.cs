using UnityEngine;

public class PlayerStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// One-time push to the right at 10 units per second on start.
		rigidbody2D.velocity = new Vector2(10, 0);
	}
	
	// Update is called once per frame
	void Update () {

	}

}
