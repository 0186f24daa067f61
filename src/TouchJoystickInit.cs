using UnityEngine;

public class TouchJoystickInit : MonoBehaviour {

	private float displayWidth = 960;
	private float displayHeight = 640;

	void Awake () {

	}
	
	// Use this for initialization
	void Start () {
	
		float joystickSize = 128;

		// The joystick becomes a 128-pixel square anchored at its transform's position.
		guiTexture.pixelInset = new Rect (0, 0, joystickSize, joystickSize);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
