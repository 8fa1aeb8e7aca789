/*
 * Sets up the player object. It registers one static instance and adds the power, speed, gravity,
 * lives, god mode and animator components to the same GameObject. It then finds the grounding
 * component among its children. When the player is destroyed, it spawns the explosion prefab at
 * its last position and rotation.
 */
using UnityEngine;

namespace H.Games.JetpackJump.Player
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class PlayerController : MonoBehaviour
    {
        [SerializeField] private PlayerPowerController powerController;
        [SerializeField] private PlayerSpeedController speedController;
        [SerializeField] private PlayerGravityController gravityController;
        [SerializeField] private PlayerLiveController liveController;
        [SerializeField] private PlayerGodModeController godModeController;
        [SerializeField] private PlayerAnimatorController playerAnimatorController;
        [SerializeField] private PlayerGroundingController playerGroundingController;

        [SerializeField] private GameObject explosion;

        private static PlayerController instance;

        private void Awake()
        {
            if (instance == null)
            {
                instance = this;
            }
            else if (instance != this)
            {
                // A duplicate only logs an error; it still goes on to add its own components
                // below.
                Debug.LogError("PlayerController initialized more than once! Please remove copies of player controller.");
            }

            // AddComponent replaces any references set in the Inspector with new components, so
            // each Awake adds a fresh set.
            powerController = gameObject.AddComponent<PlayerPowerController>();
            speedController = gameObject.AddComponent<PlayerSpeedController>();
            gravityController = gameObject.AddComponent<PlayerGravityController>();
            liveController = gameObject.AddComponent<PlayerLiveController>();
            godModeController = gameObject.AddComponent<PlayerGodModeController>();
            playerAnimatorController = gameObject.AddComponent<PlayerAnimatorController>();
            // GetComponentInChildren also searches this GameObject itself.
            playerGroundingController = gameObject.GetComponentInChildren<PlayerGroundingController>();
        }

        private void OnDestroy()
        {
            Instantiate(explosion, transform.position, transform.rotation);
        }
    }
}
