/*
 * Fire button sized to a square 8% of screen width in the bottom left or right corner; pressing
 * sets the player's direction and starts fire, releasing clears the direction and stops fire.
 */
using UnityEngine;

public class buttonFire : MonoBehaviour {

	public Texture normalTexture;
	public Texture selectedTexture;
	public bool isLeftButton;

	public PlayerController playerController;

	// Use this for initialization
	void Start () {

			float btnWidth = Screen.width * 0.08f;
		
		if (isLeftButton == true) {

			transform.guiTexture.pixelInset = new Rect(6, 6, btnWidth, btnWidth);
			
			transform.guiTexture.texture = normalTexture;

		} else {


			// For a 960 px wide screen the side is 76.8 and x is 960 - 76.8 - 6 = 877.2, keeping a
			// 6 px right margin.
			transform.guiTexture.pixelInset = new Rect(Screen.width - btnWidth - 6, 6, btnWidth, btnWidth);
			
			transform.guiTexture.texture = normalTexture;
				
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		transform.guiTexture.texture = selectedTexture;

		if (isLeftButton == true) {
			playerController.directionToLeft = true;
		} else {
			playerController.directionToLeft = false;
		}

		playerController.StartFire ();
	}
	
	void OnMouseUp()
	{
		transform.guiTexture.texture = normalTexture;

		// Both buttons reset the direction to false on release.
		playerController.directionToLeft = false;

		playerController.StopFire ();
	}
	
}
