/*
 * Opens the challenge popup for the id carried by OnChallengeCompletedSignal. It looks up the
 * challenge data in the model and creates the window through WindowFactory with a complete-popup
 * constructor.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.Implementation.View.Popup;
using CalsaLio.Challenges.Implementation.View.Popup.Complete;
using CalsaLio.Strange;
using CalsaLio.Windows.Factory;

namespace CalsaLio.Challenges.Implementation.Commands {
    public class ShowChallengeCompletePopupCommand : HCommand {
        [Inject] private string challengeId;
        [Inject] private WindowFactory windowFactory;
        [Inject] private IChallengesModel challengesModel;

        public override void Execute() {
            // GetChallenge returns null for an unknown id, and that null goes to the constructor
            // as is.
            ChallengeData challengeData = challengesModel.GetChallenge(challengeId);
            
            ChallengeCompletePopupConstructor constructor = new ChallengeCompletePopupConstructor(challengeData);
            windowFactory
                .CreateWindow<ChallengePopup, ChallengeCompletePopupConstructor>(constructor)
                .Show();
        }
    }
}
