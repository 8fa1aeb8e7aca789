/*
 * Runs on every ad completion and acts only when three things hold: the ad was the word-timer
 * speed-up placement, it finished, and the letter quest is enabled. In that case it skips the
 * remaining wait for the word and dispatches the speed-up signal.
 */
#region Usings

using CalsaLio.Ads.API.Data;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.API.Signals;
using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Commands
{
    public class OnSpeedItUpAdCommand : HCommand
    {
        [Inject]
        private AdResultData resultData;
        [Inject]
        private ILetterQuestModel lettersModel;
        [Inject]
        private OnSpeedItUpExecutedSignal onSpeedItUpExecuted;

        public override void Execute()
        {
            if (IsAvailable)
            {
                SpeedItUp();
            }
        }

        private bool IsAvailable => resultData.placement == AdPlacement.SpeedUpWordTimer
            && resultData.result == AdResult.Done
            && lettersModel.IsEnabled;

        private void SpeedItUp()
        {
            lettersModel.WordData.SkipWordTime();
            onSpeedItUpExecuted.Dispatch();
        }
    }
}
