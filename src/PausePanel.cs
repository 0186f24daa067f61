/*
 * Centres a GUITexture panel 36% of screen width wide and 80% of screen height tall, at 30%
 * opacity.
 */
using UnityEngine;

public class PausePanel : MonoBehaviour {
	
	void Start () {
	
		float part = Screen.width * 0.36f;
		float winHeight = Screen.height * 0.8f;
		transform.guiTexture.pixelInset = new Rect(-part / 2, -winHeight / 2, part, winHeight);
		Color col = transform.guiTexture.color;
		col.a = 0.3f;
		transform.guiTexture.color = col; 
		
	}

}
