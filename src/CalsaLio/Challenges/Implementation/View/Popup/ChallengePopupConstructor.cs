using CalsaLio.Challenges.API.Models;
using CalsaLio.Windows.Factory;

namespace CalsaLio.Challenges.Implementation.View.Popup {
    /// <summary>
    /// Sets the popup up for its challenge in the state of the subclass.
    /// </summary>
    public abstract class ChallengePopupConstructor : IWindowConstructor<ChallengePopup> {
        private readonly ChallengePopupState state;
        private readonly ChallengeData challengeData;

        protected ChallengePopupConstructor(ChallengePopupState state, ChallengeData challengeData) {
            this.state = state;
            this.challengeData = challengeData;
        }

        public void Construct(ChallengePopup popup) {
            popup.SetUp(state, challengeData);
        }
    }
}
