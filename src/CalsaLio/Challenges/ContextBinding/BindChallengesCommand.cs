/*
 * Binds the challenge signals and the model as cross-context singletons and maps them to commands.
 * Requests flow from signal to command to IChallengesModel. The model then raises the On...
 * signals, and the completed and failed ones open their popups. Game end and game pause get extra
 * commands appended to their existing bindings to fail or pause an active challenge.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Challenges.Implementation.Commands;
using CalsaLio.Challenges.Implementation.Models;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.ContextBinding {
    public class BindChallengesCommand : HBindCommand {
        public override void Execute() {
            injectionBinder.Bind<ChallengeStartSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnChallengeStartedSignal>().ToSingleton().CrossContext();

            injectionBinder.Bind<ChallengeCompleteSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnChallengeCompletedSignal>().ToSingleton().CrossContext();

            injectionBinder.Bind<ChallengeFailSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnChallengeFailedSignal>().ToSingleton().CrossContext();

            injectionBinder.Bind<ChallengeCancelSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnChallengeCanceledSignal>().ToSingleton().CrossContext();

            injectionBinder.Bind<ChallengeRetrySignal>().ToSingleton().CrossContext();

            injectionBinder.Bind<ShowChallengesWindowSignal>().ToSingleton().CrossContext();
            
            // One shared ChallengesModel instance means every context sees the same active
            // challenge and completion state.
            injectionBinder.Bind<IChallengesModel>().To<ChallengesModel>().ToSingleton().CrossContext();

            
            commandBinder.Bind<ChallengeStartSignal>().To<ChallengeStartCommand>();
            commandBinder.Bind<ChallengeCompleteSignal>().To<ChallengeCompleteCommand>();
            // Completion chain: ChallengeCompleteSignal updates the model, whose
            // OnChallengeCompletedSignal then opens the complete popup.
            commandBinder.Bind<OnChallengeCompletedSignal>().To<ShowChallengeCompletePopupCommand>();
            // GetBinding adds to the binding GameEndSignal already has instead of creating one, so
            // that binding must exist before this command runs.
            commandBinder.GetBinding<GameEndSignal>().To<ChallengeFailOnGameEndCommand>();
            commandBinder.GetBinding<GamePauseSignal>().To<ChallengePauseOnGamePauseCommand>();
            commandBinder.Bind<ChallengeFailSignal>().To<ChallengeFailCommand>();
            commandBinder.Bind<OnChallengeFailedSignal>().To<ShowChallengeFailPopupCommand>();
            commandBinder.Bind<ChallengeCancelSignal>().To<ChallengeCancelCommand>();
            commandBinder.Bind<ChallengeRetrySignal>().To<ChallengeRetryCommand>();
            commandBinder.Bind<ShowChallengesWindowSignal>().To<ShowChallengesWindowCommand>();
        }
    }
}
