/*
 * Runs on every ad completion but grants a free letter only under three conditions: the ad was the
 * free-letter placement, it finished, and the model can hand out a letter with the timer and
 * per-game limits bypassed. On success it counts one more ad letter, collects it outside the
 * gameplay count, and dispatches the free-letter signal.
 */
#region Usings

using CalsaLio.Ads.API.Data;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.API.Signals;
using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Commands
{
    public class OnFreeLetterAdCommand : HCommand
    {
        [Inject]
        private AdResultData resultData;
        [Inject]
        private ILetterQuestModel lettersModel;
        [Inject]
        private OnFreeLetterExecutedSignal onFreeLetter;

        public override void Execute()
        {
            if (IsAvailable(out var letter))
            {
                GetFreeLetter(letter);
            }
        }

        private bool IsAvailable(out char letter)
        {
            // Set up front so the out parameter has a value even when an earlier condition
            // short-circuits and TryGetLetter never runs.
            letter = ' ';
            return resultData.placement == AdPlacement.FreeLetter
                && resultData.result == AdResult.Done
                && lettersModel.TryGetLetter(out letter, true);
        }

        private void GetFreeLetter(char letter)
        {
            lettersModel.LetterData.FreeLettersCount++;
            lettersModel.CollectLetter(letter, true);
            onFreeLetter.Dispatch();
        }
    }
}
