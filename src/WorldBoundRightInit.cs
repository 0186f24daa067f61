/*
 * Places its object at the right screen edge, halfway up, at z -1, and stretches it over the view
 * height when the camera is centered at y 0.
 */
using UnityEngine;

public class WorldBoundRightInit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Vector3 screenPosition = new Vector3(Screen.width, Screen.height / 2);
		Vector3 worldPoint = Camera.main.ScreenToWorldPoint(screenPosition);
		
		
		transform.position = new Vector3 (worldPoint.x, worldPoint.y, -1f);
		
		
		
		Vector3 worldPos2 = Camera.main.ScreenToWorldPoint(new Vector3(0,Screen.height));
		transform.localScale = new Vector3 (1, worldPos2.y * 2, 1);
		
		
		}
}
