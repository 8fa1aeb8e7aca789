/*
 * Destroys the banner unconditionally; bound to OnAdShowSignal, so any ad show removes it.
 */
using CalsaLio.Ads.API.Models;
using CalsaLio.Strange;

namespace CalsaLio.Ads.Implementation.Commands.BannerCommands
{
    public class HideBannerAdCommand : HCommand
    {
        [Inject] protected IBannerAdsModel bannerAdsModel;

        public override void Execute()
        {
            bannerAdsModel.DestroyBanner();
        }
    }
}
