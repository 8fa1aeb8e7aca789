/*
 * Stores a config asset holding the particle prefab that Points spawns when it is collected.
 */
using CalsaLio.Config;
using UnityEngine;

namespace H.Games.JetpackJump.Scripts.GameConfig
{
    [CreateAssetMenu(fileName = "ParticleConfig.asset", menuName = "Dorrania/Config/ParticleConfig")]
    public class ParticleEffectsConfig : AbstractConfig
    {
        [SerializeField]
        private ParticleSystem pointsParticle;

        public ParticleSystem PointsParticle => pointsParticle;
    }
}
