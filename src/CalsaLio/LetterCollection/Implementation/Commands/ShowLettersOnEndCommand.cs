/*
 * On game end, opens the letters window only when the quest is enabled and the current word can be
 * claimed; otherwise it does nothing.
 */
#region Usings

using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.Implementation.View;
using CalsaLio.Strange;
using CalsaLio.Windows.Factory;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Commands
{
    public class ShowLettersOnEndCommand : HCommand
    {
        [Inject]
        private ILetterQuestModel lettersModel;
        [Inject]
        private WindowFactory windowFactory;

        public override void Execute()
        {
            if (!lettersModel.IsEnabled || !lettersModel.WordData.IsClaimAvailable)
            {
                return;
            }

            windowFactory.CreateWindow<LettersWindow>().Show();
        }
    }
}
