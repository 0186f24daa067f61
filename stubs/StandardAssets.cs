// Small working replacements of two Standard Assets classes that Platformer2DUserControl uses,
// written from that caller; not the real thing.
using UnityEngine;

// Hands on to the engine's Input.
public static class CrossPlatformInput {
	public static float GetAxis (string name) { return Input.GetAxis (name); }
	public static bool GetButtonDown (string name) { return Input.GetButtonDown (name); }
}

// Runs its Rigidbody2D sideways with move, slower while crouching, and jumps.
[RequireComponent (typeof(Rigidbody2D))]
public class PlatformerCharacter2D : MonoBehaviour {
	public float maxSpeed = 10;
	public float crouchSpeed = 0.36f;
	public float jumpSpeed = 8;

	public void Move (float move, bool crouch, bool jump) {
		if (crouch) move *= crouchSpeed;
		Vector2 velocity = new Vector2 (move * maxSpeed, rigidbody2D.velocity.y);
		if (jump) velocity.y += jumpSpeed;
		rigidbody2D.velocity = velocity;
	}
}
