/*
 * Binds the challenges window view, each challenge item button and the banner placeholder to their
 * mediators. Only item buttons also get the button sound mediator.
 */
using CalsaLio.Challenges.Implementation.View;
using CalsaLio.Strange;
using CalsaLio.Strange.Audio;

namespace CalsaLio.Challenges.ContextBinding {
    public class BindChallengesWindowCommand : HBindCommand {
        public override void Execute() {
            mediationBinder.BindView<ChallengesWindow>().ToMediator<ChallengesWindowMediator>();
            mediationBinder.BindView<ChallengeItemButton>().ToMediator<ChallengeItemMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<BannerPlaceholder>().ToMediator<BannerPlaceholderMediator>();
        }
    }
}
