/*
 * Sets a one-off leftward 2D velocity of three units per second.
 */
using UnityEngine;

public class ExplosionController : MonoBehaviour {

	void Start () {
		transform.rigidbody2D.velocity = new Vector2 (-3, 0);
	}


	void Update () {
	
	}
}
