/*
 * Builds an obstacle that fades in as charge is added and becomes solid only once fully charged.
 * Its alpha tracks the accumulated charge. For example, with maxCharge 0.5 and steps of 0.2, the
 * charge goes 0.2, then 0.4, then 0.6, and on the third call the alpha snaps to 1 and the collider
 * turns on.
 */
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Player;
using CalsaLio.API;
using UnityEngine;

namespace H.Games.JetpackJump.Game
{
    public class ChargingObstacle : Obstacle
    {

        private Collider2D collider;
        private float charging;
        private Material material;
        private float maxCharge;

        private void Awake()
        {
            collider = GetComponent<BoxCollider2D>();
            material = GetComponent<MeshRenderer>().material;
           
        }

        protected override void Start()
        {
            // Start applies the charge, which is zero at that point, so the obstacle begins
            // invisible.
            collider.isTrigger = true;
            var temp = material.color;
            temp.a = charging;
            material.color = temp;
            maxCharge = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().maxCharge;
        }

        private void OnEnable()
        {
            // Every re-enable starts the obstacle harmless and uncharged. Its alpha is only
            // refreshed on the next call to Charging.
            collider.enabled = false;
            charging = 0;
        }

        public void Charging(float deltaCharge)
        {
            charging += deltaCharge;
            var temp = material.color;
            temp.a = charging;
            // Once the charge passes maxCharge, the obstacle is fully opaque and its collider is
            // enabled.
            if (charging > maxCharge)
            {
                temp.a = 1;
                collider.enabled = true;
            }
            material.color = temp;
        }
    }
}
