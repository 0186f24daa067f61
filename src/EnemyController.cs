using UnityEngine;

public class EnemyController : MonoBehaviour {

	public GameObject explosion;

	void OnTriggerEnter (Collider col) {
		// if player destroy the enemy add game score
		if (col.gameObject.tag == "FireBody") {
			GameControl.control.gameScore += 1;

			// the shot's body goes now, its parent 5 seconds later
			GameObject fireScale = col.transform.parent.gameObject;
			Destroy (col.gameObject);

			if (fireScale != null) {
				Destroy (fireScale, 5);
			}
			// create explosion
			GameObject expl = Instantiate (explosion, transform.position, transform.rotation) as GameObject;
			Destroy (this.gameObject);
			Destroy (expl, 5);
		}
	}
}
