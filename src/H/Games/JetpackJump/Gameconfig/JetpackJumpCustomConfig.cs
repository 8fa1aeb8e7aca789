/*
 * Stores the game's tuning values in a ScriptableObject asset that code loads through
 * HApi.Utils.GetConfig.
 */
using System;
using H.Games.JetpackJump.Data;
using CalsaLio.Config;
using UnityEngine;

namespace H.Games.JetpackJump.Gameconfig
{
    [Serializable]
    [CreateAssetMenu(fileName = "JetpackJumpCustomConfig.asset", menuName = "Dorrania/Config/JetpackJumpCustomConfig")]
    public class JetpackJumpCustomConfig : AbstractConfig
    {
        [Header("Player and camera settings")]
        public ExtendedFloatRange playerSpeed;

        public ExtendedFloatRange playerPower;
        public ExtendedFloatRange gravityScale;
        /// <summary>
        /// LevelManager reads this as the progress needed between level spawns, evaluated at the
        /// current progress.
        /// </summary>
        public ExtendedFloatRange distanceBetweenLevels;

        [Header("Game settings")]
        public float scoreStep = 0.1f;

        /// <summary>
        /// LevelManager scales this by the screen aspect relative to 9:16.
        /// </summary>
        public float xDistanceSpawn = 15;
        /// <summary>
        /// Each pickup adds this amount, truncated to an int, to the running combo.
        /// </summary>
        public float pointsObstacle = 1;
        public float pointsLine = 10;
        public float moveOnSinMultiply = 0.2f;

        [Header("Trail settings")]
        public float jetpackMaxTrailPower = 0.25f;

        public float jetpackMinTrailPower = 0.1f;
        public float jetpackMaxTrailTime = 0.25f;
        public float jetpackMinTrailTime = 0.1f;

        [Header("Obstacle settings")]
        public float maxCharge = 0.5f;
        public float speedOfCharging = 0.05f;
        public float deltaTimeBiggerPower = 0.45f;
        public float deltaMultiplyBiggerPower = 2f;

        [Header("MoveTo settings")]
        public Vector2 randDelay = new Vector2(1, 6);
        public Vector2 randSpeed = new Vector2(0.5f, 2);
        public Vector2 minMaxPositionX = new Vector2(-6, 30);
    }
}
