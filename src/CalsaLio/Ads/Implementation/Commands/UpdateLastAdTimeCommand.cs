/*
 * Records Time.unscaledTime when a rewarded or interstitial ad completes, so the stamp ignores
 * Time.timeScale. For example, a Death ad completing at 120.5 sets LastInterstitialAdTime to
 * 120.5. Other placements change nothing.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Statistics.API;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Ads.Implementation.Commands
{
    public class UpdateLastAdTimeCommand : HCommand
    {
        [Inject] private AdResultData adResultData;
        [Inject] private ISessionStatistics sessionStatistics;

        public override void Execute()
        {
            float unscaledTime = Time.unscaledTime;
            if (adResultData.placement.IsRewarded())
            {
                sessionStatistics.AdsTimeStatistics.LastRewardedAdTime = unscaledTime;
            }

            if (adResultData.placement.IsInterstitial())
            {
                sessionStatistics.AdsTimeStatistics.LastInterstitialAdTime = unscaledTime;
            }
        }
    }
}
