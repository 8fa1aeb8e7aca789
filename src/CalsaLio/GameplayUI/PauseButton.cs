/*
 * Button that records whether it was last shown or hidden, so mediators can read its visibility;
 * both overrides set the flag before delegating to the base.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI
{
    public class PauseButton : HButton
    {
        public bool IsVisible { get; private set; }

        public override float Show(float delay = 0)
        {
            IsVisible = true;
            return base.Show(delay);
        }

        public override float Hide(float delay = 0, bool shouldAnimate = true)
        {
            IsVisible = false;
            return base.Hide(delay, shouldAnimate);
        }
    }
}
