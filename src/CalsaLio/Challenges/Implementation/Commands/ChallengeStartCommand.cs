/*
 * Starts the challenge whose id came with ChallengeStartSignal by handing it to the model, which
 * marks it active.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.Commands {
    public class ChallengeStartCommand : HCommand {
        [Inject] private string challengeId;
        [Inject] private IChallengesModel challengesModel;

        public override void Execute() {
            challengesModel.Start(challengeId);
        }
    }
}
