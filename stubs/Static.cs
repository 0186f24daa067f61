// A plain stand-in for the Unity engine's screen, time, input, application and log, not the real
// thing: only the members that the game's scripts, the example and the tests call. The host sets
// what a device would.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Screen {
		public static int width = 960;
		public static int height = 640;
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode {
		Space,
		LeftControl
	}

	// Keys and buttons share one set of names: "space" is KeyCode.Space, "Jump" a button.
	public static class Input {
		public static Vector3 acceleration;
		public static int touchCount;
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		private static readonly HashSet<string> held = new HashSet<string> (), down = new HashSet<string> (), up = new HashSet<string> ();

		public static void SetAxis (string axisName, float value) { axes [axisName] = value; }

		// Pressed or released in this frame.
		public static void SetKey (string name, bool pressed) {
			name = name.ToLowerInvariant ();
			if (pressed && held.Add (name)) down.Add (name);
			if (!pressed && held.Remove (name)) up.Add (name);
		}

		public static float GetAxis (string axisName) {
			float value;
			return axes.TryGetValue (axisName, out value) ? value : 0;
		}

		public static bool GetKey (KeyCode key) { return held.Contains (key.ToString ().ToLowerInvariant ()); }
		public static bool GetKeyDown (string name) { return down.Contains (name.ToLowerInvariant ()); }
		public static bool GetKeyUp (string name) { return up.Contains (name.ToLowerInvariant ()); }
		public static bool GetButtonDown (string buttonName) { return GetKeyDown (buttonName); }

		internal static void EndFrame () {
			down.Clear ();
			up.Clear ();
		}

		internal static void Reset () {
			EndFrame ();
			held.Clear ();
			axes.Clear ();
			acceleration = Vector3.zero;
			touchCount = 0;
		}
	}

	public static class Application {
		public static string persistentDataPath = System.IO.Path.GetTempPath ();
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The level loads at the end of the frame.
		public static void LoadLevel (int index) { Engine.pendingLevel = index; }
		public static void LoadLevel (string name) { Engine.pendingLevel = Engine.LevelIndex (name); }
	}

	public static class Debug {
		public static void Log (object message) { System.Console.WriteLine (message); }
	}
}
