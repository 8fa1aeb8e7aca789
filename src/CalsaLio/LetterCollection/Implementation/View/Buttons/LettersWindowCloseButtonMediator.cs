#region Usings

using CalsaLio.Strange;
using CalsaLio.Windows;

#endregion

namespace CalsaLio.LetterCollection.Implementation.View.Buttons
{
    /// <summary>
    /// Hides the letters window the button belongs to.
    /// </summary>
    public class LettersWindowCloseButtonMediator : HButtonMediator<LettersWindowCloseButton>
    {
        [Inject]
        private IWindowModel windowModel;

        protected override void OnClick()
        {
            windowModel.Hide(GetComponentInParent<LettersWindow>());
        }
    }
}
