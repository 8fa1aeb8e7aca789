/*
 * Interstitial for the Restart placement, gated by the config's IsRestartAdEnabled flag.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Ads.Implementation.Commands
{
    public class TryShowRestartAdCommand : HInterstitialAdCommand
    {
        protected override AdPlacement AdPlacement => AdPlacement.Restart;
        protected override bool AdEnabled => Config.IsRestartAdEnabled;
    }
}
