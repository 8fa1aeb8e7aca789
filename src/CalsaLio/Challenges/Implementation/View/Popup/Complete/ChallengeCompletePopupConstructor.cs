/*
 * Builds a challenge popup in the Complete state for the given challenge data.
 */
using CalsaLio.Challenges.API.Models;

namespace CalsaLio.Challenges.Implementation.View.Popup.Complete {
    public class ChallengeCompletePopupConstructor : ChallengePopupConstructor {
        public ChallengeCompletePopupConstructor(ChallengeData challengeData) : base(ChallengePopupState.Complete, challengeData) { }
    }
}
