/*
 * Ties each view in the letters window to its mediator: the window itself, its speed-up, claim,
 * free-letter and close buttons, the letters widget and the currency bonus button.
 */
#region Usings

using CalsaLio.Economy.Bonuses.Currency;
using CalsaLio.LetterCollection.Implementation.View;
using CalsaLio.LetterCollection.Implementation.View.Buttons;
using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.ContextBinding
{
    public class BindLettersWindowCommand : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.BindView<LettersWindow>()
                .ToMediator<LettersWindowMediator>();

            mediationBinder.BindView<SpeedItUpButton>()
                .ToMediator<SpeedItUpButtonMediator>();

            mediationBinder.BindView<ClaimRewardButton>()
                .ToMediator<ClaimRewardButtonMediator>();

            mediationBinder.BindView<FreeLetterButton>()
                .ToMediator<FreeLetterButtonMediator>();

            mediationBinder.BindView<LettersWindowCloseButton>()
                .ToMediator<LettersWindowCloseButtonMediator>();


            // The same widget view is bound to a gameplay mediator by the UI binding command.
            // Here, inside the window, it gets the UI mediator instead.
            mediationBinder.BindView<LettersWidget>()
                .ToMediator<LettersWidgetUIMediator>();

            mediationBinder.BindView<CurrencyBonusButton>()
                .ToMediator<CurrencyBonusMediator>();
        }
    }
}
