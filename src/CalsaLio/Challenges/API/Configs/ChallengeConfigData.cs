/*
 * Serializable description of one challenge, with its id, name and description filled from
 * serialized fields and exposed read-only.
 */
using System;
using UnityEngine;

namespace CalsaLio.Challenges.API.Configs {
    [Serializable]
    public class ChallengeConfigData {
        [SerializeField] private string id;
        [SerializeField] private string name;
        [SerializeField] private string description;

        public string Id => id;
        public string Name => name;
        public string Description => description;
    }
}
