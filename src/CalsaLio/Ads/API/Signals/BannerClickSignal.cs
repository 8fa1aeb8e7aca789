/*
 * Strange signal carrying the AdShowData of a clicked banner ad.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Ads.API.Signals
{
    public class BannerClickSignal : HSignal<AdShowData>
    {
    }
}
