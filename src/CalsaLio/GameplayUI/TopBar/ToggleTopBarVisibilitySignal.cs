/*
 * Parameterless signal; each dispatch flips the top bar between active and inactive.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.TopBar
{
    public class ToggleTopBarVisibilitySignal : HSignal
    { 
    }
}
