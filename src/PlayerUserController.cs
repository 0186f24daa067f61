/*
 * Caches the PlayerController on the same object; its fixed physics step does nothing yet.
 */
using UnityEngine;

[RequireComponent(typeof (PlayerController))]
public class PlayerUserController : MonoBehaviour
{
	private PlayerController player;
	
	private void Awake()
	{
		player = GetComponent<PlayerController>();

	}
	
	
	private void FixedUpdate()
	{


	}
}
