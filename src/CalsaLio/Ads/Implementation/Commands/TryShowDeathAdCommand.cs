/*
 * Interstitial for the Death placement, gated by the config's IsDeathAdEnabled flag.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Ads.Implementation.Commands
{
    public class TryShowDeathAdCommand : HInterstitialAdCommand
    {
        protected override AdPlacement AdPlacement => AdPlacement.Death;
        protected override bool AdEnabled => Config.IsDeathAdEnabled;
    }
}
