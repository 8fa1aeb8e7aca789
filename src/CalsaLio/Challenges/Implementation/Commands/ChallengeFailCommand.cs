/*
 * Two ways to fail a challenge: an explicit fail request, which fails and then ends the game, and
 * a game-end handler.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.Commands {
    public class ChallengeFailCommand : HCommand {
        [Inject] private IChallengesModel challengesModel;
        [Inject] private GameEndSignal gameEndSignal;

        public override void Execute() {
            challengesModel.Fail();
            gameEndSignal.Dispatch();
        }
    }

    public class ChallengeFailOnGameEndCommand : HCommand {
        [Inject] private IChallengesModel challengesModel;
        public override void Execute() {
            // The check keeps a plain game end from failing when no challenge runs. It also stops
            // a second Fail after ChallengeFailCommand has already cleared the challenge.
            if (challengesModel.IsChallengeActive) {
                challengesModel.Fail();
            }
        }
    }
}
