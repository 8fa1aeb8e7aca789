/*
 * Free-letter button view for the letters window; its mediator handles the click and the button's
 * visibility.
 */
#region Usings

using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.Implementation.View.Buttons
{
    public class FreeLetterButton : HButton
    {
       
    }
}
