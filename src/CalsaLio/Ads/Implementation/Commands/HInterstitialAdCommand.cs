/*
 * Base for interstitial commands. When the subclass reports its placement as enabled, it asks
 * InterstitialsDisplayModel to try showing that placement, passing null as the second argument;
 * otherwise it does nothing. Subclasses supply the placement and the flag from
 * InterstitialAdsConfig, which is read fresh on each access.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.Implementation.Configs;
using CalsaLio.Ads.Implementation.Models;
using CalsaLio.Config;
using CalsaLio.Strange;

namespace CalsaLio.Ads.Implementation.Commands
{
    public abstract class HInterstitialAdCommand : HCommand
    {
        [Inject] protected IConfigService configService;
        [Inject] protected InterstitialsDisplayModel interstitialsDisplayModel;
        
        protected InterstitialAdsConfig Config => configService.GetConfig<InterstitialAdsConfig>();

        public override void Execute()
        {
            if (AdEnabled)
            {
                interstitialsDisplayModel.TryShowAd(AdPlacement, null);
            }
        }
        
        protected abstract AdPlacement AdPlacement { get; }
        protected abstract bool AdEnabled { get; }
    }
}
