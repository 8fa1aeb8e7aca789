/*
 * Halts the continue countdown coroutine and keeps its elapsed time.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Continue.Commands
{
    public class StopContinueTimerCommand : HCommand
    {
        [Inject]
        private IContinueTimerModel continueTimer;

        public override void Execute()
        {
            continueTimer.StopTimer();
        }
    }
}
