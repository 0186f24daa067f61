/*
 * Checks enemy spawning, motion, shooting and scoring in the game scene through Play and Engine,
 * counting clones by name and reading the shared GameControl. Play.Game resets the engine and
 * clicks through the splash and menu; in its default quiet mode it takes the generator's prefabs
 * off it and keeps them in Play's fields, so only the enemies a test spawns take part. Time passes
 * with Engine.Frame or Engine.Run, and a destroyed object is recognised by its reference comparing
 * equal to null.
 */
using UnityEngine;
using Xunit;

public class EnemyTests {

	[Fact]
	public void EnemiesOfTheLevelSpawnEveryTwoSecondsAndTheLevelAdvancesAndWraps () {
		// with no player, no enemy ends the game
		Object.Destroy (Play.Game (false));
		Engine.Frame ();
		// One heli exists after the first frame and two after 2.1 more seconds, so level 1 spawns
		// one every two seconds.
		Assert.Single (Play.All ("EnemyHeli(Clone)"));
		Engine.Run (2.1f);
		Assert.Equal (2, Play.All ("EnemyHeli(Clone)").Count);
		GameControl.control.gameLevel = 2;
		// At level 2 the same two seconds add three helis, five in all.
		Engine.Run (2);
		Assert.Equal (5, Play.All ("EnemyHeli(Clone)").Count);
		// Starting from the last level, 16.1 seconds leave it at 1 and a further 20 seconds at 2,
		// so the level count wraps around.
		GameControl.control.gameLevel = GameControl.control.gameLevelsCount;
		Engine.Run (16.1f);
		Assert.Equal (1, GameControl.control.gameLevel);
		Engine.Run (20);
		Assert.Equal (2, GameControl.control.gameLevel);
	}

	[Fact]
	public void ParabolaRocketsRiseThenFall () {
		Play.Game ();
		EnemyRocketController[] rockets = new EnemyRocketController[20];
		// Twenty rockets at one point give the random exponents enough spread that at least one is
		// expected to have turned downward after 3.5 seconds.
		for (int i = 0; i < rockets.Length; i++) rockets [i] = Play.Spawn (Play.rocket, 7, -5);
		Engine.Run (0.5f);
		float[] risen = System.Array.ConvertAll (rockets, rocket => rocket.transform.position.y);
		Assert.All (risen, y => Assert.True (y > -4));
		Engine.Run (3);
		// the exponent of each arc is random: the steeper ones are falling by now
		Assert.Contains (rockets, rocket => rocket.transform.position.y < risen [System.Array.IndexOf (rockets, rocket)]);
	}

	[Fact]
	public void AiRocketHomesOnThePlayerThenFliesOnAlongItsLastHeading () {
		GameObject player = Play.Game ();
		EnemyRocketController rocket = Play.Spawn (Play.rocket, 4, 4);
		rocket.isAI = true;
		rocket.velocity = 2;
		// The offset to the player is (-8, -4), about 8.94 long, so the unit heading is (-0.894,
		// -0.447).
		Engine.Run (1);
		Vector3 p = rocket.transform.position;
		// 2 units along the line to the player at (-4, 0)
		Assert.Equal (4 - 2 * 0.894f, p.x, 1);
		Assert.Equal (4 - 2 * 0.447f, p.y, 1);
		Object.Destroy (player);
		// With no player to aim at, the next second's displacement still equals that heading times
		// the speed of 2.
		Engine.Run (1);
		Vector3 d = rocket.transform.position - p;
		Assert.Equal (-2 * 0.894f, d.x, 1);
		Assert.Equal (-2 * 0.447f, d.y, 1);
	}

	[Fact]
	public void ShotRocketAndHelicopterScoreOneAndExplode () {
		Play.Game ();
		EnemyRocketController rocket = Play.Spawn (Play.rocket, 5, -4);
		EnemyHeliController heli = Play.Spawn (Play.heli, 4, 4);
		Play.Shot (5, -4);
		Play.Shot (4, 4);
		// One frame is enough for each hit to destroy its target, add one point and leave one
		// explosion.
		Engine.Frame ();
		Assert.True (rocket == null && heli == null);
		Assert.Equal (2, GameControl.control.gameScore);
		Assert.Equal (2, Play.All ("Explosion(Clone)").Count);
	}

	[Fact]
	public void AiHelicopterClosesInOnThePlayersHeight () {
		Play.Game ();
		EnemyHeliController heli = Play.Spawn (Play.heli, 4, 3);
		heli.isHeliAI = true;
		heli.rigidbody.velocity = new Vector3 (-1, 0, 0);
		// x falls from 4 to 3 under the set velocity alone, while y falling from 3 to 1 in the
		// same second shows the AI pulling it down.
		Engine.Run (1);
		Assert.Equal (3, heli.transform.position.x, 1);
		Assert.Equal (1, heli.transform.position.y, 1);
	}

	[Fact]
	public void RadarHelicopterFiresAtAPlayerAheadAndNotBehind () {
		Play.Game ();
		EnemyHeliController behind = Play.Spawn (Play.heli, -6, 0);
		behind.useRadar = true;
		Engine.Run (0.5f);
		Assert.Empty (Play.All ("EnemyShot(Clone)"));
		// The heli at x -6 fires nothing in half a second; one at x 6 fires within 0.04 seconds,
		// and its shot moves toward negative x.
		EnemyHeliController ahead = Play.Spawn (Play.heli, 6, 0.5f);
		ahead.useRadar = true;
		Engine.Run (0.04f);
		GameObject shot = Assert.Single (Play.All ("EnemyShot(Clone)"));
		Assert.True (shot.rigidbody.velocity.x < 0);
	}

	[Fact]
	public void LevelFourSphereChasesThePlayerAndIsShotForOnePoint () {
		GameObject player = Play.Game (false);
		GameControl.control.gameLevel = 4;
		Engine.Frame ();
		GameObject sphere = Assert.Single (Play.All ("EnemySphere(Clone)"));
		// Zeroing the velocity leaves only the chase to move it, which closes the distance by 1.5
		// in one second.
		sphere.rigidbody.velocity = Vector3.zero;
		float distance = (sphere.transform.position - player.transform.position).magnitude;
		Engine.Run (1);
		Assert.Equal (distance - 1.5f, (sphere.transform.position - player.transform.position).magnitude, 1);
		Play.Shot (sphere.transform.position.x, sphere.transform.position.y);
		Engine.Frame ();
		Assert.True (sphere == null);
		Assert.Equal (1, GameControl.control.gameScore);
	}
}
