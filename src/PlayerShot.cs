/*
 * Shot clones the shot prefab here with this rotation and pushes it along +x with a force of 1000;
 * an unset prefab does nothing.
 */
using UnityEngine;

public class PlayerShot : MonoBehaviour {
	public GameObject shot;
	// Use this for initialization
	void Start () {
	
	}
	

	public void Shot () {

		if(shot != null) {
			GameObject o = (GameObject) Instantiate(shot, transform.position  + new Vector3(0, 0, 0), transform.rotation);
			
			o.rigidbody.AddForce(new Vector3(1000, 0, 0));
			
			
		}
	}
}
