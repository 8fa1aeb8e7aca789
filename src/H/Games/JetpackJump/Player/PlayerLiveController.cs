/*
 * Holds a static life count shared by every player instance. SetPlayerLiving sets it to one, so a
 * single hit ends the run unless god mode skips the hit. More than one hit can push the count
 * below zero, and it still reads as not living.
 */
using H.Games.JetpackJump.Game;
using UnityEngine;

namespace H.Games.JetpackJump.Player
{
    public class PlayerLiveController : MonoBehaviour
    {
        [Header("Lives Settings")]
        private static int lives;

        public void SetPlayerLiving()
        {
            lives = 1;
        }

        public static bool IsPlayerLiving()
        {
            return lives > 0;
        }

        public void GetHit()
        {
            if (PlayerGodModeController.IsGodMode()) { return; }
            lives--;
        }
    }
}
