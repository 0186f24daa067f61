using UnityEngine;

[RequireComponent(typeof(PlatformerCharacter2D))]
public class Platformer2DUserControl : MonoBehaviour
{
    private PlatformerCharacter2D character; // Reference to the player controller.
    private bool jump; // Whether or not the player will jump next Update.


    private void Awake()
    {
        character = GetComponent<PlatformerCharacter2D>();
    }


    private void Update()
    {
        // If the player should jump, set the jump variable to true
        if (CrossPlatformInput.GetButtonDown("Jump"))
        {
            // Jump is latched in Update because button-down lasts one frame, which FixedUpdate may
            // miss.
            jump = true;
        }
    }


    private void FixedUpdate()
    {
        // Read the inputs.
        bool crouch = Input.GetKey(KeyCode.LeftControl);
        float h = CrossPlatformInput.GetAxis("Horizontal");
        // Pass all parameters to the character control script.
        character.Move(h, crouch, jump);
        // Cleared after use, so one press gives exactly one jump.
        jump = false;
    }
}
