/*
 * Stretches its object along the bottom screen edge at Start; the trigger handler only reads the
 * entering object.
 */
using UnityEngine;

public class WorldBoundBottomInit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		 Vector3 screenPosition = new Vector3(Screen.width / 2, 0f);
		Vector3 worldPoint = Camera.main.ScreenToWorldPoint(screenPosition);
		
	
		transform.position = new Vector3 (worldPoint.x, worldPoint.y, -1f);
		
		
		
		Vector3 worldPos2 = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0));
		// Doubling the world x of the right edge gives the full view width when the camera sits at
		// x 0.
		transform.localScale = new Vector3 (worldPos2.x * 2, 1, 1);
		
	}

	void OnTriggerEnter(Collider col)
	{

		GameObject gameObj = col.gameObject;

	
	}
}
