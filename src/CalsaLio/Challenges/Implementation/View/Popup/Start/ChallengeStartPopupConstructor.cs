/*
 * Builds a challenge popup for the given challenge data, with its state fixed to
 * ChallengePopupState.Start.
 */
using CalsaLio.Challenges.API.Models;

namespace CalsaLio.Challenges.Implementation.View.Popup.Start {
    public class ChallengeStartPopupConstructor : ChallengePopupConstructor {
        public ChallengeStartPopupConstructor(ChallengeData challengeData) : base(ChallengePopupState.Start, challengeData) { }
    }
}
