using UnityEngine;

public class PauseMenuButtonResume : PauseMenuButtonBase {

	public override void DoAction () {
		// undo the pause: every layer drawn, time runs again
		Camera mainCamera = GameObject.FindGameObjectWithTag ("MainCamera").camera;
		mainCamera.cullingMask = -1;

		Time.timeScale = 1;
	}
}
