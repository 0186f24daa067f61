using UnityEngine;

public class EnemyHeliController : EnemyController {

	public GameObject shot;

	public bool DirectionToLeft;
	public bool useRadar;
	public bool isHeliAI;

	// vertical velocity while following the player
	public float velocityAI = 2.0f;

	// the radar sees the player this far above or below
	public float radarHeight = 1.0f;
	public float fireInterval = 1.0f;

	private float lastFireTime = 0;

	void Update () {
		// find player in the scene
		GameObject player = GameObject.Find ("Player");
		if (player == null) {
			return;
		}

		if (isHeliAI) {
			// moving to the height of the player, the rigidbody flies on
			float step = velocityAI * Time.deltaTime;
			Vector3 target = new Vector3 (transform.position.x, player.transform.position.y, transform.position.z);
			transform.position = Vector3.MoveTowards (transform.position, target, step);
		}

		// the radar fires when the player is ahead (to the left) and about level
		bool isAhead = player.transform.position.x < transform.position.x;
		bool isLevel = Mathf.Abs (player.transform.position.y - transform.position.y) < radarHeight;

		if (useRadar && isAhead && isLevel && Time.time - lastFireTime >= fireInterval) {
			Fire ();
			lastFireTime = Time.time;
		}
	}

	private void Fire () {

		if (shot != null) {
			GameObject shotObject = (GameObject) Instantiate (shot, transform.position, Quaternion.Euler (0, -180, 0));
			shotObject.rigidbody.AddForce (new Vector3 (-1500, 0, 0));
		}
	}
}
