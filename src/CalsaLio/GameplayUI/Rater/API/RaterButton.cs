/*
 * Marker HButton subclass that RaterButtonMediator is bound to.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Rater.API
{
    public class RaterButton : HButton
    {
    }
}
