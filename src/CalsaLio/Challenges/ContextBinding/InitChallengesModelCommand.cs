/*
 * Builds the shared challenges model's state by calling Init, which must run before the model is
 * queried.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.ContextBinding {
    public class InitChallengesModelCommand : HCommand {
        [Inject] private IChallengesModel challengesModel;

        public override void Execute() {
            challengesModel.Init();
        }
    }
}
