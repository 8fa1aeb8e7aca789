/*
 * Skip button view with no behavior beyond the base button.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Continue
{
    public class SkipContinueButton : HButton
    {

    }
}
