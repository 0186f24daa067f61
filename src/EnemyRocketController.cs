using UnityEngine;

public class EnemyRocketController : MonoBehaviour {

	public GameObject explosion;
	public bool isAI;

	private Vector3 lastPosition;
	private float lastAngle;

	public float velocity = 4.0f;

	// velocity of Y
	private float velocityY = 12;

	// velocity of X
	private float velocityX = -6;

	private Vector3 startPosition;
	private float startTime;

	// rocket started while no player was in the scene
	private bool startWithoutPlayer;

	private float angleForParabel = 1;

	void Start () {
		// for parabel
		startTime = Time.time;

		transform.eulerAngles = new Vector3 (90, 90, 90);
		lastPosition = transform.position;
		startPosition = transform.position;

		// if there is no player in the scene
		GameObject player = GameObject.Find ("Player");
		if (player == null) {
			startWithoutPlayer = true;
		}

		// The exponent in the parabola varies the arc per rocket; larger values delay the downward
		// pull.
		angleForParabel = Random.Range (1.0f, 3.5f);


	}

	/// <summary>
	/// lastPosition is stored only after moving, so the next frame's heading comes from this
	/// frame's displacement.
	/// </summary>
	void Update () {
		// This flag is fixed in Start, so such rockets keep the parabola even if a player appears
		// later.
		if (startWithoutPlayer) {
			// moving as parabel
			MoveAsParabel ();

		} else if (isAI) {
			//moving as AI
			MoveAsAI ();
		} else {
			//moving as a parabel
			MoveAsParabel ();	
		}


		// set the value of lastPostion for the next rotation
		lastPosition = transform.position;
	}

	private void MoveAsAI () {
		// find player in the scene
		GameObject player = GameObject.Find ("Player");
		if (player != null) {
			// if player is in the scene
			// moving to player
			float step = velocity * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, player.transform.position, step);

			float xtmp = transform.position.x - player.transform.position.x;
			float ytmp = transform.position.y - player.transform.position.y;
			float angletmp = 0;

			// rotation for distance in the X axis
			if (xtmp > 0) {
				// lastAngle is kept so the rocket can hold its heading after the player
				// disappears.
				angletmp = Mathf.Rad2Deg * Mathf.Atan (ytmp / xtmp);
				lastAngle = -1 * angletmp;
				transform.eulerAngles = new Vector3 (-1 * angletmp, 90, 90);
			} else if ((xtmp < 0) && (ytmp < 0)) {
				angletmp = Mathf.Rad2Deg * Mathf.Atan (xtmp / ytmp);
				lastAngle = 90 + angletmp;
				transform.eulerAngles = new Vector3 (90 + angletmp, 90, 90);
			} else if ((xtmp < 0) && (ytmp > 0)) {
				angletmp = Mathf.Rad2Deg * Mathf.Atan (xtmp / ytmp);
				lastAngle = angletmp - 90;
				transform.eulerAngles = new Vector3 (angletmp - 90, 90, 90);
			}
		} else {

			float x_tmp = 0; 
			float y_tmp = 0;

			// The target lies 10 units ahead along lastAngle.
			x_tmp = transform.position.x - Mathf.Cos (Mathf.Deg2Rad * lastAngle) * 10;
			y_tmp = transform.position.y + Mathf.Sin (Mathf.Deg2Rad * lastAngle) * 10;

			// moving as rocket
			Vector3 targetPosition = new Vector3 (x_tmp, y_tmp, -1.0f);
			float step = velocity * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, targetPosition, step);
			transform.eulerAngles = new Vector3 (lastAngle, 90, 90);
		}
	}

	private void MoveAsParabel () {
		// moving as parabela
		float time = Time.time - startTime;
		float newX = velocityX * time;

		// With exponent 2 this is 12t - 4.9t², peaking near t = 1.22 s at about 7.35 units.
		float newY = velocityY * time - 9.8f / angleForParabel * Mathf.Pow (time, angleForParabel);

		transform.position = new Vector3 (startPosition.x + newX, startPosition.y + newY, -1.0f);

		// rotation
		float xtmp = transform.position.x - lastPosition.x;
		float ytmp = transform.position.y - lastPosition.y;

		// Skips the angle when X did not change between frames, avoiding division by zero.
		if (xtmp != 0) {
			float angletmp = Mathf.Rad2Deg * Mathf.Atan (ytmp / xtmp);
			transform.eulerAngles = new Vector3 (-1 * angletmp, 90, 0);
		}
	}

	void OnTriggerEnter (Collider col) {
		// if player destroy the rocket add game score
		if (col.gameObject.tag == "FireBody") {
			GameControl.control.gameScore += 1;

			// get instance of fire scale to err control
			GameObject fireScale = col.transform.parent.gameObject;
			Destroy (col.gameObject);

			if (fireScale != null) {
				// The parent outlives the collider by 5 seconds.
				Destroy (fireScale, 5);
			}
			// create explosion
			GameObject expl = Instantiate (explosion, transform.position, transform.rotation) as GameObject;
			Destroy (this.gameObject);
			Destroy (expl, 5);
		}
	}
}
