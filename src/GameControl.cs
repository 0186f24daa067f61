using UnityEngine;
using System.IO;

public class GameControl : MonoBehaviour {

	// one control object for the whole game
	public static GameControl control;

	public int gameScore = 0;
	public int gameLevel = 1;
	public int gameLevelsCount = 14;

	// overheat of the player's fire, counted in physics steps
	public bool canArmOverheat = true;
	public int overheatedCounter = 0;
	public int overheatedMaxCounter = 300;

	public float gameOverTime = 0;
	public bool isGameOver = false;

	void Awake () {
		// the first control is kept across the levels, a later copy goes
		if (control == null) {
			DontDestroyOnLoad (gameObject);
			control = this;
			Load ();
		} else if (control != this) {
			Destroy (gameObject);
		}
	}

	void Update () {
		// the player's explosion lives 3 seconds, then back to the splash
		if (isGameOver && Time.time - gameOverTime > 3) {
			isGameOver = false;
			Application.LoadLevel (0);
		}
	}

	private string SavePath () {
		return Path.Combine (Application.persistentDataPath, "gameControl.dat");
	}

	public void Save () {
		File.WriteAllText (SavePath (), gameScore + " " + gameLevel);
	}

	private void Load () {
		if (File.Exists (SavePath ())) {
			string[] values = File.ReadAllText (SavePath ()).Split (' ');
			gameScore = int.Parse (values [0]);
			gameLevel = int.Parse (values [1]);
		}
	}
}
