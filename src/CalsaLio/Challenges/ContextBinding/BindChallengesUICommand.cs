/*
 * Binds the challenges entry button view to its mediator, which handles visibility and clicks,
 * plus the shared button sound mediator.
 */
using CalsaLio.Challenges.Implementation.View;
using CalsaLio.Strange;
using CalsaLio.Strange.Audio;

namespace CalsaLio.Challenges.ContextBinding {
    public class BindChallengesUICommand : HBindCommand {
        public override void Execute() {
            mediationBinder.BindView<ChallengesButton>().ToMediator<ChallengesButtonMediator>().ToMediator<HButtonSoundMediator>();
        }
    }
}
