/*
 * Cancels the active challenge through the model, which clears it and dispatches
 * OnChallengeCanceledSignal with its id.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.Commands {
    public class ChallengeCancelCommand : HCommand {
        [Inject] private IChallengesModel challengesModel;

        public override void Execute() {
            challengesModel.Cancel();
        }
    }
}
