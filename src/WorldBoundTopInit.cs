/*
 * Places its object at the top screen edge, centered, at z -1, and stretches it over the view
 * width when the camera is centered at x 0.
 */
using UnityEngine;

public class WorldBoundTopInit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Vector3 screenPosition = new Vector3(Screen.width / 2, Screen.height);
		Vector3 worldPoint = Camera.main.ScreenToWorldPoint(screenPosition);
		

		transform.position = new Vector3 (worldPoint.x, worldPoint.y, -1f);
		
	
		Vector3 worldPos2 = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0));
		transform.localScale = new Vector3 (worldPos2.x * 2, 1, 1);
		
		
		
		
	}

}
