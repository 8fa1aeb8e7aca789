/*
 * Parameterless banner signal, registered as a cross-context singleton.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Ads.API.Signals
{
    public class BannerHideSignal : HSignal
    {
    }
}
