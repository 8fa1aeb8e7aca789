using CalsaLio.Challenges.API.Models;
using CalsaLio.Windows.Factory;

namespace CalsaLio.Challenges.Implementation.View.Popup.Complete {
    public class ChallengeCompletePopupConstructor : IWindowConstructor<ChallengePopup> {
        private readonly ChallengeData challengeData;

        public ChallengeCompletePopupConstructor(ChallengeData challengeData) {
            this.challengeData = challengeData;
        }

        public void Construct(ChallengePopup popup) {
            popup.SetUp(ChallengePopupState.Complete, challengeData);
        }
    }
}
