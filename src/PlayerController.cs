/*
 * Flies the player from device tilt and eases the model's rotation toward its travel direction. It
 * fires shots with an overheat counter shared through GameControl.control. FixedUpdate sets the
 * velocity, turns the model, then runs FireProcess, which spawns shots while StartFire is in
 * effect. Touching an EnemyHeli or EnemyFire object destroys both, leaves a short-lived explosion
 * and flags game over.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
	public float fireInterval = 0.1f;
	public float fireIntervalForOverheated = 1.0f;
	public GameObject explosion;
	public GameObject shot;
	
	private bool isFireActive = false;
	public bool directionToLeft = false;
	private float lastFireTime = 0;
	private float startFireTime = 0;
	private float overheatedTime = 0;

	public float maxXVel = 4f;
	public float maxYVel = 4f;
	public float minXVel = -4f;
	public float minYVel = -4f;
	
	private Vector3 lastPosition = Vector3.zero;
	
	private float verticalYStabilisator = 0;
	
	void Start () {
		GameControl.control.gameOverTime = Time.time;
		lastPosition = transform.position;
	}
	void FixedUpdate() {
		// Tilt times 15 becomes velocity directly: a 0.2 tilt on x gives 3 units per second.
		// verticalYStabilisator is subtracted from the y tilt as a neutral offset.
		Move(Input.acceleration.x * 15, (Input.acceleration.y - verticalYStabilisator) * 15);
		
		if(directionToLeft) {
		
			//Direction to left
			float step = 50 * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, transform.position, step);

			//Change rotation
			float velRotation = 10;
			Quaternion quantToWall = Quaternion.Euler(0, -90, 0);
			transform.rotation = Quaternion.Slerp(transform.rotation, quantToWall, Time.deltaTime * velRotation);
			
		} else {
		
			//Direction to right
			float step = 50 * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, transform.position, step);
		
			//Change rotation
			float rotationTarget = 0;
			// Pitch target from horizontal motion since the last fixed step: +10 degrees when x
			// grew, -10 when it shrank, 0 when unchanged. lastPosition is stored at the end of
			// FixedUpdate for this test.
			if(lastPosition.x < transform.position.x) rotationTarget = 10;
			else if(lastPosition.x > transform.position.x) rotationTarget = -10;
			
			float velRotation = 5;
			Quaternion quantToWall = Quaternion.Euler(rotationTarget, 90, 0);
			// Slerp by deltaTime * 5 covers only a fraction of the gap each step, so the rotation
			// eases toward the target instead of snapping.
			transform.rotation = Quaternion.Slerp(transform.rotation, quantToWall, Time.deltaTime * velRotation);

		}
		
		FireProcess();
		
		lastPosition = transform.position;
	}
	
	private void FireProcess() {
		
		float interval = fireInterval;
		if(isFireActive) {
			if(GameControl.control.canArmOverheat) {
							
				// While firing, the counter grows by one per fixed step, clamped to the maximum.
				// Within 100 of it, shots slow to fireIntervalForOverheated: with a maximum of
				// 500, from 400 on.
				GameControl.control.overheatedCounter++;
				GameControl.control.overheatedCounter = Mathf.Min (GameControl.control.overheatedCounter, GameControl.control.overheatedMaxCounter);

				if(GameControl.control.overheatedCounter >= GameControl.control.overheatedMaxCounter - 100) {
					interval = fireIntervalForOverheated;
				}
				
			}
			 

			// Compared with the last shot's time, so there is at most one shot per interval
			// however often this runs.
			if(Time.time - lastFireTime >= interval) {
				Fire();
				lastFireTime = Time.time;
			}
			
		} else {
			// When not firing, the counter cools by 4 per fixed step, even when canArmOverheat is
			// off, and never drops below 0.
			GameControl.control.overheatedCounter-=4;
			GameControl.control.overheatedCounter = Mathf.Max (GameControl.control.overheatedCounter, 0);

		}
	}
	
	private void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag == "EnemyHeli" || col.gameObject.tag == "EnemyFire") {
			Destroy(col.gameObject);
			GameObject exp = (GameObject) Instantiate(explosion, transform.position, transform.rotation);
			
			//test on game over
			Destroy(gameObject);
			Destroy(exp, 3);
			Debug.Log("game over");
			
			GameControl.control.gameOverTime = Time.time;
			GameControl.control.isGameOver = true;
		}
	}
	
	/// <summary>
	/// Called from outside to toggle firing; FireProcess reads isFireActive on each fixed step.
	/// </summary>
	public void StartFire() {
		isFireActive = true;
		startFireTime = Time.time;
	}

	public void StopFire() {
		isFireActive = false;
	}
	
	private void Fire() {

		if(shot != null) {
			GameObject shotObject = (GameObject) Instantiate(shot, transform.position + new Vector3(0, 0, 0), Quaternion.Euler(0, -180, 0));

			if(directionToLeft) {
				// The force along x sends the shot the way the player faces.
				shotObject.rigidbody.AddForce(new Vector3(-1500, 0, 0));
			} else {
				shotObject.rigidbody.AddForce(new Vector3(1500, 0, 0));
			}
		}
	}
	
	public void Move(float x, float y) {

		// The Vector2 converts to a Vector3 with z = 0, so each call also clears any z velocity.
		transform.rigidbody.velocity = new Vector2(x, y);
	}
}
