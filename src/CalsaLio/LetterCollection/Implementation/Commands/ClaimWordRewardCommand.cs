/*
 * Runs when a word is claimed and grants the current letters bonus through the bonus model, which
 * also announces the collected bonus.
 */
#region Usings

using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.Implementation.Signals;
using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Commands
{
    public class ClaimWordRewardCommand : HCommand
    {
        [Inject]
        private ILettersBonusModel lettersRewardModel;

        public override void Execute()
        {
            lettersRewardModel.CollectItem();
        }
    }
}
