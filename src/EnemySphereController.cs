using UnityEngine;

/// <summary>
/// SpherePosition chases the player, Rotation spins and Scales pulses the sphere; shot down as
/// every enemy.
/// </summary>
public class EnemySphereController : EnemyController {

}
