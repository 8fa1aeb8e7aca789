/*
 * Registers the continue feature's three lifecycle signals and its timer model as cross-context
 * singletons, so every context shares one countdown.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Continue.Commands
{
    public class BindContinueCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<OnContinueStartSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnContinueUpdateSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnContinueCompleteSignal>().ToSingleton().CrossContext();

            injectionBinder.Bind<IContinueTimerModel>().To<ContinueTimerModel>().ToSingleton().CrossContext();

            // When the countdown runs out, the game is ended through this command.
            commandBinder.Bind<OnContinueCompleteSignal>().To<HandleContinueCompleteCommand>();
        }
    }
}
