/*
 * Carries AdShowData; its commands stop the timer, mute music, hide the banner.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Ads.API.Signals
{
    public class OnAdShowSignal : HSignal<AdShowData>
    {
    }
}
