/*
 * Base for banner commands. The banner is created only when BannerAdConfig is enabled and the
 * subclass's ShouldEnable returns true for its game phase; otherwise the banner is destroyed. The
 * config is fetched from the service on every access.
 */
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.Implementation.Configs;
using CalsaLio.Config;
using CalsaLio.Strange;

namespace CalsaLio.Ads.Implementation.Commands.BannerCommands
{
    internal abstract class BaseBannerCommand : HCommand
    {
        [Inject] protected IBannerAdsModel bannerAdsModel;
        [Inject] protected IConfigService configService;
        protected BannerAdConfig Config => configService.GetConfig<BannerAdConfig>();

        public override void Execute()
        {
            if (Config.Enabled && ShouldEnable())
            {
                bannerAdsModel.CreateBanner();
            }
            else
            {
                bannerAdsModel.DestroyBanner();
            }
        }

        protected abstract bool ShouldEnable();
    }
}
