using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Runs the start's scenes as the program joins them.
static class Play {

	public static EnemyHeliController heli;
	public static EnemySphereController sphere;
	public static EnemyRocketController rocket;

	// Level 0 loaded, with a new save folder unless one is given.
	public static void Splash (string dataPath = null) {
		Engine.Reset ();
		Application.persistentDataPath = dataPath ?? Directory.CreateTempSubdirectory ().FullName;
		Scenes.Register ();
		Engine.LoadLevel (0);
	}

	// Through the splash and the start button into the game; quiet leaves the generator no enemies.
	public static GameObject Game (bool quiet = true) {
		Splash ();
		Engine.Run (2.1f);
		Click ("StartButton");
		Engine.Frame ();
		ObstacleGenerator generator = Generator ();
		heli = generator.enemyHelicopter;
		sphere = generator.enemySphere;
		rocket = generator.enemyRocket;
		if (quiet) {
			generator.enemyHelicopter = null;
			generator.enemySphere = null;
			generator.enemyRocket = null;
		}
		return GameObject.Find ("Player");
	}

	public static ObstacleGenerator Generator () {
		return GameObject.Find ("ObstacleGenerator").GetComponent<ObstacleGenerator> ();
	}

	public static void Click (string name) {
		GameObject.Find (name).SendMessage ("OnMouseDown");
		GameObject.Find (name).SendMessage ("OnMouseUp");
	}

	public static List<GameObject> All (string name) {
		return Engine.Live ().FindAll (o => o.name == name);
	}

	// A copy of a prefab of the game scene, as the scripts make them.
	public static T Spawn<T> (T prefab, float x, float y) where T : Object {
		return (T)Object.Instantiate (prefab, new Vector3 (x, y, -1), Quaternion.identity);
	}

	public static GameObject Shot (float x, float y) {
		return Spawn (GameObject.Find ("Player").GetComponent<PlayerController> ().shot, x, y);
	}
}
