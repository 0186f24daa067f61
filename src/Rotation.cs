/*
 * Spins the object each frame by direction times speed degrees per second.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {

	public float speed = 2.0f;
	public Vector3 direction = new Vector3 (0, 1, 0);

	void Update () {
		transform.Rotate (direction * speed * Time.deltaTime);
	}
}
