/*
 * Initializes the letter quest model and the letters bonus model. Both are injected singletons, so
 * this must run after the binding command has registered them.
 */
#region Usings

using CalsaLio.LetterCollection.API;
using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.ContextBinding
{
    public class InitLettersCommand : HCommand
    {
        [Inject]
        private ILetterQuestModel lettersModel;
        [Inject]
        private ILettersBonusModel rewardModel;

        public override void Execute()
        {
            lettersModel.Init();
            rewardModel.Init();
        }
    }
}
