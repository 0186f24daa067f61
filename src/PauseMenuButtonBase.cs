/*
 * Base for pause-menu buttons drawn with a GUITexture. The button shows selectedTexture while
 * pressed, and on release restores normalTexture and calls the overridable DoAction.
 */
using UnityEngine;

public class PauseMenuButtonBase : MonoBehaviour {
	public Texture normalTexture;
	public Texture selectedTexture;
	
	void Start () {
		//set button right in the pause panel

		float part = Screen.width * 0.2f;
		// A centred box a fifth of the screen wide and 30% as tall as it is wide.
		transform.guiTexture.pixelInset = new Rect(-part / 2, -(part * 0.3f) / 2, part, part * 0.3f);
	}
	
	void Update () {
	
	}
	
	void OnMouseDown() {
		transform.guiTexture.texture = selectedTexture;
	}
	void OnMouseUp() {
		transform.guiTexture.texture = normalTexture;
		DoAction();
	}
	public virtual void DoAction() {
	}
}
