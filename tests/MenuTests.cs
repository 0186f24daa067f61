/*
 * Follows the splash, menu and game scenes by level index and checks the splash's scaling, the
 * start button and the save file of GameControl. Play.Splash resets the engine and loads level 0
 * with a fresh temporary save folder unless one is passed, which lets a test read back a file an
 * earlier load wrote.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void SplashCoversTheScreenThenOpensTheMenuAfterTwoSeconds () {
		Play.Splash ();
		Engine.Run (1.9f);
		// a 4 x 3 sprite on a 15 x 10 screen fits by width
		Assert.Equal (3.75f, GameObject.Find ("Splash").transform.localScale.x, 3);
		Assert.Equal (0, Application.loadedLevel);
		// Level 1 comes between 1.9 and 2.1 seconds.
		Engine.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void TapOnTheSplashOpensTheMenuAtOnce () {
		Play.Splash ();
		Engine.Frame ();
		GameObject.Find ("Splash").SendMessage ("OnMouseDown");
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void StartButtonClicksThenZeroesTheScoreSavesAndOpensTheGame () {
		Play.Splash ();
		Engine.Run (2.1f);
		GameControl.control.gameScore = 5;
		GameObject button = GameObject.Find ("StartButton");
		StringWriter output = new StringWriter ();
		// Debug.Log writes to System.Console, so capturing the console shows the click message.
		System.Console.SetOut (output);
		button.SendMessage ("OnMouseDown");
		Assert.Contains ("play click", output.ToString ());
		Assert.Equal ("start selected", button.guiTexture.texture.name);
		button.SendMessage ("OnMouseUp");
		// The release zeroes the score, writes gameControl.dat into the save folder and loads
		// level 2.
		Engine.Frame ();
		Assert.Equal (0, GameControl.control.gameScore);
		Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, "gameControl.dat")));
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void ReleaseOnAnotherSurfaceOnlyRestoresItsTexture () {
		Play.Splash ();
		Engine.Run (2.1f);
		// With isClickSurface false the release only restores the "start" texture and no level
		// loads.
		GameObject.Find ("StartButton").GetComponent<buttonStartGame> ().isClickSurface = false;
		Play.Click ("StartButton");
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal ("start", GameObject.Find ("StartButton").guiTexture.texture.name);
	}

	[Fact]
	public void SavedScoreAndLevelAreReadBackWhenTheControlWakes () {
		Play.Splash ();
		GameControl.control.gameScore = 7;
		GameControl.control.gameLevel = 4;
		GameControl.control.Save ();
		// Reusing the folder keeps the saved file, so the new control reads 7 and 4 from it
		// instead of starting fresh.
		Play.Splash (Application.persistentDataPath);
		Assert.Equal (7, GameControl.control.gameScore);
		Assert.Equal (4, GameControl.control.gameLevel);
	}

	[Fact]
	public void AfterThePlayersDeathTheGameReturnsToTheSplashAndTheMenu () {
		GameObject player = Play.Game ();
		GameControl control = GameControl.control;
		Play.Spawn (Play.heli, -4, 0);
		// A heli placed on the player at (-4, 0) kills it, and 3.1 seconds cover the return to
		// level 1.
		Engine.Run (3.1f);
		Assert.True (player == null);
		Assert.Equal (1, Application.loadedLevel);
		// the splash's own control went, the first one stays
		Assert.Same (control, GameControl.control);
		Assert.Single (Play.All ("GameControl"));
	}
}
