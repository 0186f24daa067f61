// The start: does the engine's host part and no more. It builds the three scenes in code, loads
// level 0, then runs frames on commands read from standard input, one a line. Art and sound are
// blank placeholders.
using System;
using System.Globalization;
using UnityEngine;

public static class Scenes {

	// Registers the levels by the indexes the scripts load: 0 splash, 1 menu, 2 game.
	public static void Register () {
		Engine.RegisterLevel ("splash", Splash);
		Engine.RegisterLevel ("menu", Menu);
		Engine.RegisterLevel ("game", Game);
	}

	static T Art<T> (string name) where T : UnityEngine.Object, new() {
		T art = new T ();
		art.name = name;
		return art;
	}

	static void MainCamera () {
		GameObject camera = new GameObject ("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<Camera> ().orthographicSize = 5;
	}

	static GameObject Make (string name, string tag, params Type[] components) {
		GameObject o = new GameObject (name);
		o.tag = tag;
		foreach (Type type in components) o.AddComponent (type);
		return o;
	}

	// A prefab: out of the scene until instantiated; a child is made out of the scene too.
	static GameObject Prefab (string name, string tag, GameObject parent, params Type[] components) {
		GameObject o = new GameObject (name);
		if (parent == null) Engine.Prefab (o);
		else o.transform.parent = parent.transform;
		o.tag = tag;
		foreach (Type type in components) o.AddComponent (type);
		return o;
	}

	// A shot: a body with a Rigidbody whose child collider carries the tag.
	static GameObject Shot (string name, string tag) {
		GameObject shot = Prefab (name, "Untagged", null, typeof(Rigidbody));
		Prefab (tag, tag, shot, typeof(Collider)).transform.localScale = new Vector3 (0.3f, 0.3f, 1);
		return shot;
	}

	static void Splash () {
		MainCamera ();
		Make ("GameControl", "Untagged", typeof(GameControl));
		GameObject splash = Make ("Splash", "Untagged", typeof(SpriteRenderer), typeof(SplashStarter), typeof(startButtonClick));
		Sprite sprite = Art<Sprite> ("splash");
		sprite.bounds = new Bounds (Vector3.zero, new Vector3 (4, 3, 0));
		splash.GetComponent<SpriteRenderer> ().sprite = sprite;
	}

	static void Menu () {
		MainCamera ();
		buttonStartGame start = Make ("StartButton", "Untagged", typeof(GUITexture), typeof(buttonStartGame)).GetComponent<buttonStartGame> ();
		start.isClickSurface = true;
		start.normalTexture = Art<Texture> ("start");
		start.selectedTexture = Art<Texture> ("start selected");
		start.clickSound = Art<AudioClip> ("click");
	}

	static void Game () {
		MainCamera ();
		Make ("Background", "Untagged", typeof(Renderer), typeof(ScrollUV));

		GameObject shot = Shot ("Shot", "FireBody");
		GameObject explosion = Prefab ("Explosion", "Untagged", null, typeof(Rigidbody2D), typeof(ExplosionController));

		GameObject player = Make ("Player", "Player", typeof(Rigidbody), typeof(Collider), typeof(PlayerController), typeof(PlayerShot), typeof(PlayerUserController));
		player.transform.position = new Vector3 (-4, 0, -1);
		PlayerController playerController = player.GetComponent<PlayerController> ();
		playerController.shot = shot;
		playerController.explosion = explosion;
		player.GetComponent<PlayerShot> ().shot = shot;

		Make ("WorldBoundLeft", "Untagged", typeof(Collider), typeof(WorldBoundLeftInit), typeof(WorldBoundLeftCollision));
		Make ("WorldBoundRight", "Untagged", typeof(Collider), typeof(WorldBoundRightInit), typeof(WorldBoundRightCollision), typeof(WorldBoundRightGenerateObstacles));
		Make ("WorldBoundTop", "Untagged", typeof(Collider), typeof(WorldBoundTopInit));
		Make ("WorldBoundBottom", "Untagged", typeof(Collider), typeof(WorldBoundBottomInit));

		EnemyHeliController heli = Prefab ("EnemyHeli", "EnemyHeli", null, typeof(Rigidbody), typeof(Collider), typeof(EnemyHeliController)).GetComponent<EnemyHeliController> ();
		heli.shot = Shot ("EnemyShot", "EnemyFire");
		heli.explosion = explosion;
		EnemySphereController sphere = Prefab ("EnemySphere", "EnemyHeli", null, typeof(Rigidbody), typeof(Collider), typeof(EnemySphereController), typeof(SpherePosition), typeof(Rotation), typeof(Scales)).GetComponent<EnemySphereController> ();
		sphere.explosion = explosion;
		EnemyRocketController rocket = Prefab ("EnemyRocket", "EnemyHeli", null, typeof(Collider), typeof(EnemyRocketController)).GetComponent<EnemyRocketController> ();
		rocket.explosion = explosion;
		ObstacleGenerator generator = Make ("ObstacleGenerator", "Untagged", typeof(ObstacleGenerator)).GetComponent<ObstacleGenerator> ();
		generator.enemyHelicopter = heli;
		generator.enemySphere = sphere;
		generator.enemyRocket = rocket;

		foreach (bool isLeft in new bool[] { true, false }) {
			buttonFire fire = Make (isLeft ? "ButtonFireLeft" : "ButtonFireRight", "Untagged", typeof(GUITexture), typeof(buttonFire)).GetComponent<buttonFire> ();
			fire.isLeftButton = isLeft;
			fire.playerController = playerController;
			fire.normalTexture = Art<Texture> ("fire");
			fire.selectedTexture = Art<Texture> ("fire selected");
		}
		buttonPauseClick pause = Make ("ButtonPause", "Untagged", typeof(GUITexture), typeof(buttonPauseClick)).GetComponent<buttonPauseClick> ();
		pause.normalTexture = Art<Texture> ("pause");
		pause.selectedTexture = Art<Texture> ("pause selected");
		Make ("PausePanel", "Untagged", typeof(GUITexture), typeof(PausePanel));
		PauseMenuButtonResume resume = Make ("ButtonResume", "Untagged", typeof(GUITexture), typeof(PauseMenuButtonResume)).GetComponent<PauseMenuButtonResume> ();
		resume.normalTexture = Art<Texture> ("resume");
		resume.selectedTexture = Art<Texture> ("resume selected");
		Make ("TouchJoystick", "Untagged", typeof(GUITexture), typeof(TouchJoystickInit));
		Make ("TouchPad", "Untagged", typeof(TouchPadFireMpuseDown));
	}
}

public static class Program {

	static float Number (string text) { return float.Parse (text, CultureInfo.InvariantCulture); }

	static void Show () {
		GameControl control = GameControl.control;
		Console.WriteLine ("level " + Application.loadedLevel + " " + Application.loadedLevelName);
		if (control != null) Console.WriteLine ("score " + control.gameScore + " level " + control.gameLevel + " overheat " + control.overheatedCounter);
		Console.WriteLine ("timeScale " + Time.timeScale + " cullingMask " + (Camera.main == null ? "none" : Camera.main.cullingMask.ToString ()));
		foreach (GameObject o in Engine.Live ()) {
			Transform t = o.transform;
			string line = o.name + " [" + o.tag + "] position " + t.position + " rotation " + t.eulerAngles + " scale " + t.localScale;
			GUITexture gui = o.guiTexture;
			if (gui != null) line += " inset " + gui.pixelInset + " texture " + gui.texture + " alpha " + gui.color.a;
			Console.WriteLine (line);
		}
	}

	public static void Main () {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register ();
		Engine.LoadLevel (0);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Trim ().Split (' ', 2);
			string[] numbers = words.Length > 1 ? words [1].Split (' ') : new string[0];
			try {
				switch (words [0]) {
				case "": break;
				case "wait": Engine.Run (Number (numbers [0])); break;
				case "tilt": Input.acceleration = new Vector3 (Number (numbers [0]), Number (numbers [1]), 0); break;
				case "touch": Input.touchCount = int.Parse (numbers [0]); break;
				case "show": Show (); break;
				case "mousedown":
				case "mouseup":
					GameObject button = GameObject.Find (words [1]);
					if (button == null) Console.WriteLine ("no live object " + words [1]);
					else button.SendMessage (words [0] == "mousedown" ? "OnMouseDown" : "OnMouseUp");
					break;
				default: Console.WriteLine ("unknown command: " + line); break;
				}
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("bad arguments: " + line);
			}
		}
	}
}
