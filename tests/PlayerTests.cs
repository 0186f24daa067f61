/*
 * Checks the player's movement, turning, firing, overheating and death in the game scene. The
 * Input state is set directly: acceleration for tilt, named axes and keys for the keyboard, and
 * touchCount for touch, while the fire and pause buttons get OnMouseDown and OnMouseUp through
 * SendMessage. Shots are counted as objects named "Shot(Clone)".
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayerTests {

	[Fact]
	public void TiltMovesThePlayerAndItTurnsTowardItsFireDirection () {
		GameObject player = Play.Game ();
		Input.acceleration = new Vector3 (0.2f, 0.1f, 0);
		// After one second of this tilt the player is at (-1, 1.5) and faces yaw 90; holding the
		// left fire button turns it to 270.
		Engine.Run (1);
		Assert.Equal (-1, player.transform.position.x, 1);
		Assert.Equal (1.5f, player.transform.position.y, 1);
		Assert.Equal (90, player.transform.eulerAngles.y, 0);
		GameObject.Find ("ButtonFireLeft").SendMessage ("OnMouseDown");
		Engine.Run (2);
		Assert.Equal (270, player.transform.eulerAngles.y, 0);
	}

	[Fact]
	public void KeyboardAxesMoveThePlayerAndSpaceFires () {
		GameObject player = Play.Game ();
		player.AddComponent<PlayerUserTestController> ();
		Input.SetAxis ("Horizontal", 1);
		Input.SetAxis ("Vertical", -1);
		// SetKey lowercases the name and keeps it held until released, so space stays pressed for
		// the whole second.
		Input.SetKey ("space", true);
		Engine.Run (1);
		Assert.Equal (1, player.transform.position.x, 1);
		Assert.Equal (-5, player.transform.position.y, 1);
		Assert.NotEmpty (Play.All ("Shot(Clone)"));
		Input.SetKey ("space", false);
		Engine.Frame ();
		// The count is taken a frame after release, and a further second adds no shot.
		int shots = Play.All ("Shot(Clone)").Count;
		Engine.Run (1);
		Assert.Equal (shots, Play.All ("Shot(Clone)").Count);
	}

	[Fact]
	public void FireButtonsShootRightAndLeftAtTheFireIntervalWhileHeld () {
		foreach (bool isLeft in new bool[] { false, true }) {
			Play.Game ();
			GameObject button = GameObject.Find (isLeft ? "ButtonFireLeft" : "ButtonFireRight");
			button.SendMessage ("OnMouseDown");
			Engine.Run (0.49f);
			List<GameObject> shots = Play.All ("Shot(Clone)");
			// In 0.49 seconds a held button fires 4 or 5 shots, the range allowing for where
			// frames fall; each flies at 30 toward its side.
			Assert.InRange (shots.Count, 4, 5);
			Assert.All (shots, shot => Assert.Equal (isLeft ? -30 : 30, shot.rigidbody.velocity.x, 0));
			button.SendMessage ("OnMouseUp");
			Engine.Run (0.5f);
			Assert.Equal (shots.Count, Play.All ("Shot(Clone)").Count);
		}
	}

	[Fact]
	public void HeldFireOverheatsToTheSlowIntervalAndCoolsWhenReleased () {
		Play.Game ();
		GameObject button = GameObject.Find ("ButtonFireRight");
		button.SendMessage ("OnMouseDown");
		Engine.Run (4.6f);
		// After 4.6 seconds held, the older shots are destroyed so that only those of the slow
		// interval are counted: 1 or 2 in 1.9 seconds.
		foreach (GameObject shot in Play.All ("Shot(Clone)")) Object.Destroy (shot);
		Engine.Run (1.9f);
		Assert.InRange (Play.All ("Shot(Clone)").Count, 1, 2);
		Assert.Equal (GameControl.control.overheatedMaxCounter, GameControl.control.overheatedCounter);
		button.SendMessage ("OnMouseUp");
		Engine.Run (0.2f);
		// Two tenths of a second after release the counter has fallen by 40 from its maximum.
		Assert.Equal (GameControl.control.overheatedMaxCounter - 40, GameControl.control.overheatedCounter);
	}

	[Fact]
	public void ATouchFiresThePlayerShotsShot () {
		GameObject player = Play.Game ();
		// A touch lasting one frame fires one shot, which starts ahead of the player in x.
		Input.touchCount = 1;
		Engine.Frame ();
		Input.touchCount = 0;
		Engine.Frame ();
		GameObject shot = Assert.Single (Play.All ("Shot(Clone)"));
		Assert.True (shot.transform.position.x > player.transform.position.x);
	}

	[Fact]
	public void AnEnemyOrAnEnemyShotKillsThePlayerWithAnExplosion () {
		foreach (bool byShot in new bool[] { false, true }) {
			GameObject player = Play.Game ();
			// Both the heli and its shot, placed on the player, end the game in one frame with one
			// explosion.
			if (byShot) Play.Spawn (Play.heli.shot, -4, 0);
			else Play.Spawn (Play.heli, -4, 0);
			Engine.Frame ();
			Assert.True (player == null);
			Assert.True (GameControl.control.isGameOver);
			Assert.Single (Play.All ("Explosion(Clone)"));
		}
	}

	[Fact]
	public void PlayerCollisionOnItsOwnReloadsTheSplash () {
		GameObject player = Play.Game ();
		// A bare object carrying only a Collider and PlayerCollision, hit by a heli at (4, 4), is
		// destroyed and still sends the game back to level 1.
		GameObject old = new GameObject ("OldPlayer");
		old.AddComponent<Collider> ();
		old.AddComponent<PlayerCollision> ().explosion = player.GetComponent<PlayerController> ().explosion;
		old.transform.position = new Vector3 (4, 4, -1);
		Play.Spawn (Play.heli, 4, 4);
		Engine.Frame ();
		Assert.True (old == null);
		Engine.Run (3.1f);
		Assert.Equal (1, Application.loadedLevel);
	}
}
