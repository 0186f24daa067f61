/*
 * Pause button at the top right: pressing saves game state, releasing shows only layers 0 and 5 on
 * the main camera and stops game time.
 */
using UnityEngine;

public class buttonPauseClick : MonoBehaviour {

	public Texture normalTexture;
	public Texture selectedTexture;

	// Use this for initialization
	void Start () {

		float buttonPauseWidth = Screen.width * 0.08f;
		float varCoord = Screen.width / 2 - buttonPauseWidth / 2;

		transform.guiTexture.pixelInset = new Rect(Screen.width - buttonPauseWidth - 6, Screen.height - buttonPauseWidth - 6, buttonPauseWidth, buttonPauseWidth);

		transform.guiTexture.texture = normalTexture;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		transform.guiTexture.texture = selectedTexture;

		//save
		GameControl.control.Save ();

	}


	void OnMouseUp()
	{
		transform.guiTexture.texture = normalTexture;

		Camera mainCamera = GameObject.FindGameObjectWithTag ("MainCamera").camera;

		// Layers 0 and 5 are Unity's Default and UI layers, so only those stay drawn while paused.
		mainCamera.cullingMask = 1 << 0 | 1 << 5;

		// With timeScale 0, Time-scaled updates and physics stop until it is set back.
		Time.timeScale = 0;

	}
}
