/*
 * Checks the game scene's world bounds, pausing, drifting scenery and the platform character
 * scripts. Heli spawns a heli copy and sets DirectionToLeft before its first frame runs. The stub
 * screen of 960 by 640 gives a world 15 wide and 10 high, which the bound positions and scales
 * follow.
 */
using UnityEngine;
using Xunit;

public class SceneTests {

	static EnemyHeliController Heli (float x, float y, bool directionToLeft) {
		EnemyHeliController heli = Play.Spawn (Play.heli, x, y);
		heli.DirectionToLeft = directionToLeft;
		return heli;
	}

	[Fact]
	public void WorldBoundsSitAtTheScreensEdgesAndClearWhatLeavesIt () {
		Play.Game ();
		Engine.Frame ();
		// The side bounds sit at x ±7.5 scaled 10 high, the top and bottom at y ±5 scaled 15 wide.
		Assert.Equal ("(-7.50, 0.00, -1.00) (1.00, 10.00, 1.00)", GameObject.Find ("WorldBoundLeft").transform.position + " " + GameObject.Find ("WorldBoundLeft").transform.localScale);
		Assert.Equal ("(7.50, 0.00, -1.00)", GameObject.Find ("WorldBoundRight").transform.position.ToString ());
		Assert.Equal ("(0.00, 5.00, -1.00) (15.00, 1.00, 1.00)", GameObject.Find ("WorldBoundTop").transform.position + " " + GameObject.Find ("WorldBoundTop").transform.localScale);
		Assert.Equal ("(0.00, -5.00, -1.00)", GameObject.Find ("WorldBoundBottom").transform.position.ToString ());

		// Only the child tagged ObstacleFinish has a collider, yet the whole obstacle at the left
		// bound is destroyed in one frame.
		GameObject obstacle = new GameObject ("Obstacle");
		GameObject finish = new GameObject ("Finish");
		finish.tag = "ObstacleFinish";
		finish.transform.parent = obstacle.transform;
		finish.AddComponent<Collider> ();
		obstacle.transform.position = new Vector3 (-7.5f, 0, -1);
		// Left-facing helis at the left edge and right-facing ones at the right are cleared
		// between 2.9 and 4.1 seconds later; the others stay.
		EnemyHeliController[] helis = { Heli (-7.5f, 2, true), Heli (-7.5f, -2, false), Heli (7.5f, 2, false), Heli (7.5f, -2, true) };
		// The player's shots at both edges and the enemy shot at the left edge are cleared; the
		// enemy shot at the right edge stays.
		GameObject[] shots = { Play.Shot (-7.5f, 3), Play.Spawn (Play.heli.shot, -7.5f, -3), Play.Shot (7.5f, 3), Play.Spawn (Play.heli.shot, 7.5f, -3) };
		Engine.Frame ();
		Assert.True (obstacle == null);
		// a shot's body goes at once, the shot 4 seconds later
		Assert.Empty (Play.All ("FireBody"));
		Assert.Single (Play.All ("EnemyFire"));
		Engine.Run (2.9f);
		Assert.Equal (new bool[] { false, false, false, false }, System.Array.ConvertAll (helis, heli => heli == null));
		Engine.Run (1.2f);
		Assert.Equal (new bool[] { true, false, true, false }, System.Array.ConvertAll (helis, heli => heli == null));
		Assert.Equal (new bool[] { true, true, true, false }, System.Array.ConvertAll (shots, shot => shot == null));
	}

	[Fact]
	public void PauseSavesStopsTimeAndNarrowsTheCameraUntilResumed () {
		Play.Game ();
		EnemyHeliController heli = Play.Spawn (Play.heli, 4, 4);
		heli.rigidbody.velocity = new Vector3 (-1, 0, 0);
		Engine.Frame ();
		// The pause panel is shown at alpha 0.3 during play.
		Assert.Equal (0.3f, GameObject.Find ("PausePanel").guiTexture.color.a);
		GameControl.control.gameScore = 3;
		GameObject.Find ("ButtonPause").SendMessage ("OnMouseDown");
		GameObject.Find ("ButtonPause").SendMessage ("OnMouseUp");
		// After pausing, time stands still, the camera's cullingMask is 33 and the heli holds its
		// x.
		Engine.Run (1);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (33, Camera.main.cullingMask);
		float x = heli.transform.position.x;
		Engine.Run (1);
		Assert.Equal (x, heli.transform.position.x);
		Play.Click ("ButtonResume");
		// Resuming restores timeScale 1 and a cullingMask of -1, all layers, and the heli moves
		// its one unit again.
		Engine.Run (1);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (-1, Camera.main.cullingMask);
		Assert.Equal (x - 1, heli.transform.position.x, 1);
		// The score of 3 read back from the same folder shows that pausing saved it.
		Play.Splash (Application.persistentDataPath);
		Assert.Equal (3, GameControl.control.gameScore);
	}

	[Fact]
	public void ExplosionsDriftLeftTheBackgroundScrollsAndTheJoystickIsSquare () {
		GameObject player = Play.Game ();
		GameObject explosion = Play.Spawn (player.GetComponent<PlayerController> ().explosion, 0, 0);
		Engine.Run (1);
		// The explosion drifts 3 units left and the background's texture offset advances 1 in one
		// second.
		Assert.Equal (-3, explosion.transform.position.x, 1);
		Assert.Equal (1, GameObject.Find ("Background").renderer.material.mainTextureOffset.x, 1);
		Assert.Equal ("(0.00, 0.00, 128.00, 128.00)", GameObject.Find ("TouchJoystick").guiTexture.pixelInset.ToString ());
	}

	[Fact]
	public void CharacterKeysMoveCrouchAndJumpOnceAPress () {
		Play.Splash ();
		GameObject hero = new GameObject ("Hero");
		hero.AddComponent<Platformer2DUserControl> ();
		Input.SetAxis ("Horizontal", 1);
		// Jump is read as a button through the shared key names: move 1 times maxSpeed 10 gives x
		// 10, and the jump adds 8.
		Input.SetKey ("Jump", true);
		Engine.Run (0.2f);
		Assert.Equal ("(10.00, 8.00)", hero.rigidbody2D.velocity.ToString ());
		Input.SetKey ("LeftControl", true);
		Input.SetKey ("Jump", false);
		// Release and press in one frame make a new down event; crouching gives 1 × 0.36 × 10 =
		// 3.6, and Move keeps the y of 8 and adds 8 more, so 16.
		Input.SetKey ("Jump", true);
		Engine.Run (0.2f);
		Assert.Equal ("(3.60, 16.00)", hero.rigidbody2D.velocity.ToString ());

		GameObject runner = new GameObject ("Runner");
		runner.AddComponent<Rigidbody2D> ();
		// PlayerStart sets the runner's velocity to (10, 0) within one frame.
		runner.AddComponent<PlayerStart> ();
		Engine.Frame ();
		Assert.Equal ("(10.00, 0.00)", runner.rigidbody2D.velocity.ToString ());
	}

	[Fact]
	public void RestarterReloadsTheLoadedLevelWhenThePlayerTouchesIt () {
		Play.Splash ();
		GameObject restarter = new GameObject ("Restarter");
		restarter.AddComponent<Collider2D> ();
		restarter.AddComponent<Restarter> ();
		GameObject other = new GameObject ("Other");
		other.AddComponent<Collider2D> ();
		// The untagged collider leaves the restarter in place.
		Engine.Frame ();
		Assert.True (restarter != null);
		other.tag = "Player";
		other.transform.position = new Vector3 (5, 0, 0);
		// Tagged Player and moving at -10 from x 5, it reaches the restarter within half a second,
		// which reloads the splash level.
		other.AddComponent<Rigidbody2D> ().velocity = new Vector2 (-10, 0);
		Engine.Run (0.5f);
		Assert.True (restarter == null);
		Assert.Equal ("splash", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("Splash"));
	}
}
