#region Usings

using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.Implementation.View.Buttons
{
    /// <summary>
    /// View for the letters window's close button. Its logic lives in the mediator.
    /// </summary>
    public class LettersWindowCloseButton : HButton
    {
    }
}
