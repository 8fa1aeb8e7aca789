/*
 * Rotates the object by a fixed Euler step every unpaused frame, so its turn rate depends on frame
 * rate.
 */
using H.Games.JetpackJump.Game;
using UnityEngine;

namespace H.Games.JetpackJump.Common
{
    public class Rotator : MonoBehaviour
    {
        [Header("Settings")]
        [SerializeField] Vector3 angle;

        void Update()
        {
            if (!GameController.IsGamePaused())
                RotateAround();
        }

        void RotateAround()
        {
            transform.Rotate(angle);
        }
    }
}
