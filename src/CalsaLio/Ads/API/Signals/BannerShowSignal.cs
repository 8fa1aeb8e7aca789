/*
 * Banner signal carrying show data together with a float value.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Ads.API.Signals
{
    public class BannerShowSignal : HSignal<AdShowData, float>
    {
    }
}
