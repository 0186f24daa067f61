/*
 * Grows the object uniformly every frame and snaps it back to its starting scale, repeating
 * endlessly.
 */
using UnityEngine;

public class Scales : MonoBehaviour {

	private Vector3 prevScale;
	private float MaxScaleX;

	public float speed_ = 2.0f;
	public float scaleMax_ = 3.0f;
	
	void Start () {
		prevScale = transform.localScale;
		// E.g. a starting x of 1 with scaleMax_ 3 resets at 4.
		MaxScaleX = prevScale.x + scaleMax_; 
	}
	
	void Update () {
		if (transform.localScale.x < MaxScaleX) {
			transform.localScale += new Vector3 (1, 1, 1) * speed_ * Time.deltaTime;
		} else {
			transform.localScale = prevScale;
				}
	}
}
