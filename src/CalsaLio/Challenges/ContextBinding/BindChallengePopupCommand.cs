/*
 * Wires the challenge popups. Two string signals become singletons, and only the pause one is
 * shared across contexts. Six popup button views each get their own mediator plus
 * HButtonSoundMediator. Both signals are bound to commands that build and show the matching popup
 * for the dispatched challenge id.
 */
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Challenges.Implementation.Commands;
using CalsaLio.Challenges.Implementation.Signals;
using CalsaLio.Challenges.Implementation.View.Popup.Complete;
using CalsaLio.Challenges.Implementation.View.Popup.Fail;
using CalsaLio.Challenges.Implementation.View.Popup.Pause;
using CalsaLio.Challenges.Implementation.View.Popup.Start;
using CalsaLio.Strange;
using CalsaLio.Strange.Audio;

namespace CalsaLio.Challenges.ContextBinding {
    public class BindChallengePopupCommand : HBindCommand {
        public override void Execute() {
            injectionBinder.Bind<ShowChallengeStartPopupSignal>().ToSingleton();
            // CrossContext makes this one instance reachable from other contexts, while the start
            // popup signal stays local to this context.
            injectionBinder.Bind<ShowChallengePausePopupSignal>().ToSingleton().CrossContext();
            
            mediationBinder.BindView<ChallengeStartButton>().ToMediator<ChallengeStartMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<ChallengeCompleteOkButton>().ToMediator<ChallengeCompleteOkMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<ChallengeFailOkButton>().ToMediator<ChallengeFailOkMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<ChallengeFailRetryButton>().ToMediator<ChallengeFailRetryMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<ChallengePauseCancelButton>().ToMediator<ChallengePauseCancelMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<ChallengePauseRetryButton>().ToMediator<ChallengePauseRetryMediator>().ToMediator<HButtonSoundMediator>();

            // The string passed to Dispatch is what the command receives as its injected
            // challengeId.
            commandBinder.Bind<ShowChallengeStartPopupSignal>().To<ShowChallengeStartPopupCommand>();
            commandBinder.Bind<ShowChallengePausePopupSignal>().To<ShowChallengePausePopupCommand>();
        }
    }
}
