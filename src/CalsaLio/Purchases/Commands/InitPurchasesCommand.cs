using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.Configs;
using CalsaLio.Config;
using CalsaLio.Strange;

namespace CalsaLio.Purchases.Commands
{
    /// <summary>
    /// Restores what the player bought earlier: a remove-ads purchase turns the ads off, the
    /// rewarded ones too when RemoveAdsConfig says so.
    /// </summary>
    public class InitPurchasesCommand : HCommand
    {
        public const string REMOVE_ADS_PRODUCT = "remove_ads";

        [Inject]
        private IStoreService store;
        [Inject]
        private IAdsEnabledModel adsEnabledModel;
        [Inject]
        private IConfigService configService;

        public override void Execute()
        {
            if (store.IsPurchased(REMOVE_ADS_PRODUCT))
            {
                adsEnabledModel.RemoveAds(configService.GetConfig<RemoveAdsConfig>().IncludeRewardedAds);
            }
        }
    }
}
