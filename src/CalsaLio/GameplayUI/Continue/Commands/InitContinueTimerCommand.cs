/*
 * Loads the countdown duration into the shared continue timer and enables continuing again.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Continue.Commands
{
    public class InitContinueTimerCommand : HCommand
    {
        [Inject]
        private IContinueTimerModel continueTimer;

        public override void Execute()
        {
            continueTimer.Init();
        }
    }
}
