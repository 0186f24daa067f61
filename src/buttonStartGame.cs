using UnityEngine;

public class buttonStartGame : MonoBehaviour {



	public Texture normalTexture;

	public Texture selectedTexture;

	public bool isClickSurface;

	public AudioClip clickSound;

	// Use this for initialization
	void Start () {

		float heighAspect = 0.3f;

		float buttonWidthPoint = Screen.width * 0.4f;
		// The button is 40% of screen width and 0.3 as tall, e.g. 384 by 115 pixels at 960 wide.
		float buttonHeightPoint = buttonWidthPoint * heighAspect;

		transform.guiTexture.pixelInset = new Rect(10f, 20, buttonWidthPoint, buttonHeightPoint);

		transform.guiTexture.texture = normalTexture;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{

		// The click sound plays at the world origin, not at this object.
		AudioSource.PlayClipAtPoint (clickSound, new Vector3(0,0,0));

		if (selectedTexture != null) {

			transform.guiTexture.texture = selectedTexture;

		}


	}
	
	/// <summary>
	/// старт игры
	/// </summary>
	void OnMouseUp()
	{
				
		
		// Only the surface flagged isClickSurface starts the game. Others just restore their
		// texture.
		if (isClickSurface == true) {




			//игровой счет на ноль
			GameControl.control.gameScore = 0;
			// The score is zeroed and saved before scene 2 loads.
			GameControl.control.Save();

			//старт сцены
			Application.LoadLevel(2);
		
			
		}
		
		transform.guiTexture.texture = normalTexture;
	}
}
