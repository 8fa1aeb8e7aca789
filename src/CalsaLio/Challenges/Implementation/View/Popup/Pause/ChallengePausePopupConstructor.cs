/*
 * Builds a challenge popup in the Pause state for the given challenge data.
 */
using CalsaLio.Challenges.API.Models;

namespace CalsaLio.Challenges.Implementation.View.Popup.Pause {
    public class ChallengePausePopupConstructor : ChallengePopupConstructor {
        public ChallengePausePopupConstructor(ChallengeData challengeData) : base(ChallengePopupState.Pause, challengeData) { }
    }
}
