using CalsaLio.Challenges.API.Models;
using CalsaLio.Windows.Factory;

namespace CalsaLio.Challenges.Implementation.View.Popup.Pause {
    public class ChallengePausePopupConstructor : IWindowConstructor<ChallengePopup> {
        private readonly ChallengeData challengeData;

        public ChallengePausePopupConstructor(ChallengeData challengeData) {
            this.challengeData = challengeData;
        }

        public void Construct(ChallengePopup popup) {
            popup.SetUp(ChallengePopupState.Pause, challengeData);
        }
    }
}
