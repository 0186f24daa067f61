/*
 * Drives PlayerController from the keyboard: space starts and stops fire, and the axes times 5 go
 * to Move.
 */
using UnityEngine;

public class PlayerUserTestController : MonoBehaviour
{
	private PlayerController player; // Reference to PlayerController.

	
	private void Awake()
	{
		player = GetComponent<PlayerController>();
	}
	
	
	private void Update()
	{

				
		// Key down and up events last a single frame, so they are read in Update, where a fixed
		// step could miss them.
		if (Input.GetKeyDown("space") == true) {
			player.StartFire ();
		}

		if (Input.GetKeyUp("space") == true) {
			player.StopFire ();
		}
				
	}
	
	private void FixedUpdate()
	{
		float h = Input.GetAxis("Horizontal");
		float v = Input.GetAxis("Vertical");

		float speedX = h * 5f;
		float speedY = v * 5f;
		
		// Pass all parameters to the character control script.
		player.Move(speedX, speedY);

	}
}
