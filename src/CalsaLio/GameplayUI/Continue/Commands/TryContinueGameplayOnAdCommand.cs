/*
 * Reacts to a finished ad result, but only for the continue placement.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Continue.Commands
{
    public class TryContinueGameplayOnAdCommand : HCommand
    {
        [Inject]
        private AdResultData resultData;

        [Inject]
        private IContinueTimerModel continueTimerModel;

        public override void Execute()
        {
            if (resultData.placement == AdPlacement.Continue)
            {
                // A fully watched ad resumes play. Any other result ends the game through Skip.
                if (resultData.result == ShowResult.Finished) { continueTimerModel.Continue(); }
                else { continueTimerModel.Skip(); }
            }
        }
    }
}
