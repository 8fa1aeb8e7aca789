/*
 * Marker HButton subclass that ResumeButtonMediator binds to.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI
{
    public class ResumeButton : HButton
    {
    }
}
