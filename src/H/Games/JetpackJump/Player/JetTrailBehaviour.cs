/*
 * Scales a trail's width and lifetime each frame from the Animator's Power parameter, blending
 * linearly between minimum and maximum values read from the game config in Start.
 */
using CalsaLio.API;
using H.Games.JetpackJump.Data;
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Managers;
using UnityEngine;

namespace H.Games.JetpackJump.Player
{
    public class JetTrailBehaviour:MonoBehaviour
    {
        private float maxTrailPower;
        private float minTrailPower;

        private float maxTrailTime;
        private float minTrailTime;
        
        Animator animator;
        
        private float power;
        
        [Header("Trail Settings")]
        [SerializeField]private TrailRenderer trail;

        private void Start()
        {
            maxTrailPower = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().jetpackMaxTrailPower;
            minTrailPower = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().jetpackMinTrailPower;
            
            maxTrailTime = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().jetpackMaxTrailTime;
            minTrailTime = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().jetpackMinTrailTime;
            
            animator = GetComponent<Animator>();
            // Clear drops any trail points already recorded, so the trail starts empty.
            trail.Clear();
        }

        private void Update()
        {
            power = animator.GetFloat("Power");
            TrailWidth();
            TrailTime();
        }

        private void TrailTime()
        {
            // Power 0 gives minTrailTime and power 1 gives maxTrailTime; with min 0.1, max 0.5 and
            // power 0.25, the time is 0.125 + 0.075 = 0.2.
            trail.time = maxTrailTime * power + minTrailTime * (1 - power);
        }

        private void TrailWidth()
        {
            trail.widthMultiplier = maxTrailPower * power + minTrailPower * (1 - power);
        }
    }
}
