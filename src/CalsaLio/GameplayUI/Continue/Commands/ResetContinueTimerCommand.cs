/*
 * Clears the continue timer's progress and enables a fresh continue offer.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Continue.Commands
{
    public class ResetContinueTimerCommand : HCommand
    {
        [Inject]
        private IContinueTimerModel continueTimer;

        public override void Execute()
        {
            continueTimer.Reset();
        }
    }
}
