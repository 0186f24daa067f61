/*
 * Feeds Program.Main a script of console commands and checks the trace it prints, from the splash
 * through the menu to enemies spawning.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests {

	[Fact]
	public void CommandsTakeTheGameFromTheSplashThroughTheMenuToSpawningEnemies () {
		Engine.Reset ();
		Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;
		StringWriter output = new StringWriter ();
		System.Console.SetOut (output);
		// Console input and output are swapped for strings; the unknown command and the missing
		// object each print a message and the run goes on.
		System.Console.SetIn (new StringReader ("wait 2.1\nmousedown StartButton\nmouseup StartButton\nwait 0.1\nshow\nfly\nmousedown Nobody\n"));
		Program.Main ();
		string shown = output.ToString ();
		Assert.Contains ("load level 1 menu", shown);
		Assert.Contains ("level 2 game\nscore 0 level 1", shown);
		Assert.Contains ("EnemyHeli(Clone) [EnemyHeli]", shown);
		Assert.Contains ("unknown command: fly", shown);
		Assert.Contains ("no live object Nobody", shown);
	}
}
