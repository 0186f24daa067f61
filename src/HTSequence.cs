/*
 * Serializable field bundle with no behavior; Unity saves its values along with whatever component
 * holds it.
 */
using UnityEngine;

[System.Serializable]
public class HTSequence {

	[SerializeField]
	public GameObject spriteSheet;

	[SerializeField]
	public Vector3 offset;
	
	[SerializeField]
	public float waittingTime;
	
	[SerializeField]
	public Color color;
	
	[SerializeField]
	public GameObject spriteSheetRef;

	[SerializeField]
	public GameObject oldSpriteSheetRef;

	[SerializeField]
	public bool play;
	
	/// <summary>
	/// Only field given a non-default initial value.
	/// </summary>
	[SerializeField]
	public bool foldOut = true;

}
