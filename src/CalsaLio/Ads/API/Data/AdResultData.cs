/*
 * Sorts ad placements into rewarded, interstitial and banner groups, and carries the outcome of a
 * finished ad as a read-only record of placement, result and provider.
 */
using CalsaLio.Ads.API.Data;

namespace CalsaLio.Ads.API.Data
{
    public static class IsRewardedExtension
    {
        /// <summary>
        /// Custom, Currency, FreeLetter, SpeedUpWordTimer and Continue are rewarded, and Restart
        /// and Death are interstitial; a placement can belong to none of the groups.
        /// </summary>
        public static bool IsRewarded(this AdPlacement placement)
        {
            return placement == AdPlacement.Custom || placement == AdPlacement.Currency ||
                placement == AdPlacement.FreeLetter || placement == AdPlacement.SpeedUpWordTimer ||
                placement == AdPlacement.Continue;
        }

        public static bool IsInterstitial(this AdPlacement placement)
        {
            return placement == AdPlacement.Restart || placement == AdPlacement.Death;
        }

        public static bool IsBanner(this AdPlacement placement)
        {
            return placement == AdPlacement.Banner;
        }
    }
}

namespace CalsaLio.Ads.API.Data
{
    /// <summary>
    /// The payload of OnAdCompleteSignal, injected into each command bound to that signal.
    /// </summary>
    public class AdResultData
    {
        public readonly AdPlacement placement;
        public readonly AdResult result;
        public readonly string provider;

        public AdResultData(AdPlacement placement, AdResult result, string provider)
        {
            this.placement = placement;
            this.result = result;
            this.provider = provider;
        }
    }
}
