/*
 * Applies the result-phase banner rule only after a Currency placement ad completes; other
 * placements leave the banner as it is.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Ads.Implementation.Commands.BannerCommands
{
    internal class ShowBannerAfterCurrencyAd : ShowBannerResultCommand
    {
        [Inject] private AdResultData resultData;

        public override void Execute()
        {
            if (resultData.placement == AdPlacement.Currency)
            {
                base.Execute();
            }
        }
    }
}
