using UnityEngine;

// This script is used to restart the game when the player dies.
// It simply detects a trigger collision and then loads the level again.
// This script is attached to the Player (rather than the Tiles as you may expect) for a specific reason.
// Triggers do not report collisions to ther objects that are not rigidbodies.
// The player is the only object that is guaranteed to have a rigidbody.
public class Restarter : MonoBehaviour
{
    /// <summary>
    /// Reloading by the current scene name restarts whichever level is active.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        // Only contacts tagged Player reload the level. Other triggers are ignored.
        if (other.tag == "Player")
        {
            // Reload the level that is currently loaded.
            Application.LoadLevel(Application.loadedLevelName);
        }
    }
}
