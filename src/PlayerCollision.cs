/*
 * On touching an object tagged EnemyHeli, destroys it and this object and leaves an explosion that
 * disappears after 3 seconds. It then records the game-over time and flag in the shared
 * GameControl.control.
 */
using UnityEngine;

public class PlayerCollision : MonoBehaviour {
	public GameObject explosion;
	
	private bool isGameOver = false;
	private float gameOverTime = 0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(isGameOver) {
			Application.LoadLevel(0);
		}
		
	}
	
	private void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag == "EnemyHeli") {
			Destroy(col.gameObject);
			GameObject exp = (GameObject) Instantiate(explosion, transform.position, transform.rotation);
			
			Destroy(gameObject);
			// The delay is needed because this object is already being destroyed; the explosion is
			// separate and lives for 3 seconds on its own.
			Destroy(exp, 3);
			Debug.Log("gae over");
			
			GameControl.control.gameOverTime = Time.time;
			
			GameControl.control.isGameOver = true;
		}
	}
}
