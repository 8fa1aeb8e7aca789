using CalsaLio.Challenges.API.Models;
using CalsaLio.Windows.Factory;

namespace CalsaLio.Challenges.Implementation.View.Popup.Fail {
    public class ChallengeFailPopupConstructor : IWindowConstructor<ChallengePopup> {
        private readonly ChallengeData challengeData;

        public ChallengeFailPopupConstructor(ChallengeData challengeData) {
            this.challengeData = challengeData;
        }

        public void Construct(ChallengePopup popup) {
            popup.SetUp(ChallengePopupState.Fail, challengeData);
        }
    }
}
