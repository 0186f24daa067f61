/*
 * Shifts the material's main texture offset by direction times speed per second.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour {

	public Vector2 direction = new Vector2 (1, 0);
	public float speed = 1.0f;

	void Update () {
		renderer.material.mainTextureOffset += direction * speed * Time.deltaTime;	
	}
}
