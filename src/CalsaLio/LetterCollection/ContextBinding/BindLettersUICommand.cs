/*
 * Ties the gameplay letter views to their mediators. The letters widget gets its gameplay
 * mediator, and the letters button gets two mediators: its own and a shared button-sound mediator.
 */
#region Usings

using CalsaLio.Economy.Bonuses.Currency;
using CalsaLio.LetterCollection.Implementation.View;
using CalsaLio.LetterCollection.Implementation.View.Buttons;
using CalsaLio.Strange;
using CalsaLio.Strange.Audio;

#endregion

namespace CalsaLio.LetterCollection.ContextBinding
{
    public class BindLettersUICommand : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.BindView<LettersWidget>()
                .ToMediator<LettersWidgetGamePlayMediator>();

            mediationBinder.BindView<LettersButton>()
                .ToMediator<LettersButtonMediator>()
                .ToMediator<HButtonSoundMediator>();
        }
    }
}
