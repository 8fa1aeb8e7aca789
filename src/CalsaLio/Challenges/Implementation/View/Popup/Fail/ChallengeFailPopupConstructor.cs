/*
 * Builds a challenge popup in the Fail state for the given challenge data.
 */
using CalsaLio.Challenges.API.Models;

namespace CalsaLio.Challenges.Implementation.View.Popup.Fail {
    public class ChallengeFailPopupConstructor : ChallengePopupConstructor {
        public ChallengeFailPopupConstructor(ChallengeData challengeData) : base(ChallengePopupState.Fail, challengeData) { }
    }
}
