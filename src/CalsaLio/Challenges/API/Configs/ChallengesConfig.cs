/*
 * Holds the challenges feature settings as a config asset: an on/off flag, the gameplays needed
 * before the feature appears, and the challenge list. ValidateConfig only logs errors and changes
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Challenges.API.Configs {
    [CreateAssetMenu(fileName = "ChallengesConfig", menuName = "CalsaLio/Challenges/ChallengesConfig")]
    public class ChallengesConfig : AbstractConfig {
        [SerializeField] private bool isEnabled;
        [SerializeField] private int gameplaysToFirstShow;
        [SerializeField] private List<ChallengeConfigData> challenges;

        public bool IsEnabled => isEnabled;
        public int GameplaysToFirstShow => gameplaysToFirstShow;
        public List<ChallengeConfigData> Challenges => challenges;

        public override void ValidateConfig() {
            // An empty list is an error only while the feature is enabled; a disabled feature may
            // keep it empty.
            if (isEnabled && challenges.Count == 0) {
                Debug.LogErrorFormat("[ChallengesConfig] Feature is enabled, but challenges list is empty");
            }

            
            // HashSet.Add returns false on a repeated id and All stops at the first false, so ids
            // "a", "b", "a" log one error at the third entry.
            HashSet<string> idSet = new HashSet<string>();
            bool uniqueIdsCheck = challenges.All(x => idSet.Add(x.Id));
            if (!uniqueIdsCheck) {
                Debug.LogErrorFormat("[ChallengesConfig] Duplicated ID detected. IDs need to be unique for each challenge in the list");
            }
        }
    }
}
