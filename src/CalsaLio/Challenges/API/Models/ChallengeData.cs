/*
 * Runtime state of one challenge: its config entry, its position in the model and a completion
 * flag that only SetCompleted changes after construction.
 */
using CalsaLio.Challenges.API.Configs;

namespace CalsaLio.Challenges.API.Models {
    public class ChallengeData {
        public ChallengeData(ChallengeConfigData configData, int index, bool isCompleted = false) {
            ConfigData = configData;
            IsCompleted = isCompleted;
            Index = index;
        }

        public ChallengeConfigData ConfigData { get; private set; }
        public bool IsCompleted { get; private set; }
        public int Index { get; private set; }

        public void SetCompleted(bool completed) {
            IsCompleted = completed;
        }
    }
}
