/*
 * Marks the active challenge completed through the model, then ends the game.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.Commands {
    public class ChallengeCompleteCommand : HCommand {
        [Inject] private IChallengesModel challengesModel;
        [Inject] private GameEndSignal gameEndSignal;

        public override void Execute() {
            challengesModel.Complete();

            // Runs after Complete cleared the active challenge, so ChallengeFailOnGameEndCommand,
            // also bound to game end, finds nothing to fail.
            gameEndSignal.Dispatch();
        }
    }
}
