using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.Commands {
    /// <summary>
    /// Pausing during a challenge opens the challenge's pause popup (retry or leave).
    /// </summary>
    public class ChallengePauseOnGamePauseCommand : HCommand {
        [Inject] private IChallengesModel challengesModel;
        [Inject] private ShowChallengePausePopupSignal showChallengePausePopupSignal;

        public override void Execute() {
            if (challengesModel.IsChallengeActive) {
                showChallengePausePopupSignal.Dispatch(challengesModel.ActiveChallenge.ConfigData.Id);
            }
        }
    }
}
