using UnityEngine;

public class SplashStarter : MonoBehaviour {

	void Start () {
	
		SpriteRenderer splashImage = GetComponent<SpriteRenderer>();

		//размер текущего экрана
		float worldScreenHeight = Camera.main.orthographicSize * 2f;
		float worldScreenWidth  = worldScreenHeight / Screen.height * Screen.width;

		//каким должен быть ratio рисунка
		float ratio = worldScreenWidth / worldScreenHeight;

		//по ширине или высоте подогнать
		float imageRatio = splashImage.sprite.bounds.size.x / splashImage.sprite.bounds.size.y;
		float offset = 1f;
		// Wider sprites fit by height and narrower ones by width, so the sprite always covers the
		// screen. Example: a 4x3 sprite on a 17.78x10 screen scales 4.44 by width, so its height
		// becomes 13.3.
		if (imageRatio > ratio) {
				offset = worldScreenHeight / splashImage.sprite.bounds.size.y;
		} else {
			offset = worldScreenWidth / splashImage.sprite.bounds.size.x;
		}

		transform.localScale = new Vector3(offset, offset, 1f);
	}
	
	// Update is called once per frame
	void Update () {

		// Time.time counts from game start, so the menu loads two seconds after launch.
		if (Time.time > 2f) {
			
			Application.LoadLevel(1);
		}
	}
}
