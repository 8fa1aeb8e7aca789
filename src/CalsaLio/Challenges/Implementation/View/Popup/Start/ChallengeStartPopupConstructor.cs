using CalsaLio.Challenges.API.Models;
using CalsaLio.Windows.Factory;

namespace CalsaLio.Challenges.Implementation.View.Popup.Start {
    public class ChallengeStartPopupConstructor : IWindowConstructor<ChallengePopup> {
        private readonly ChallengeData challengeData;

        public ChallengeStartPopupConstructor(ChallengeData challengeData) {
            this.challengeData = challengeData;
        }

        public void Construct(ChallengePopup popup) {
            popup.SetUp(ChallengePopupState.Start, challengeData);
        }
    }
}
