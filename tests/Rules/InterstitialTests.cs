/*
 * Checks when TryShowDeathAdCommand shows a death interstitial. The fake Ads model records each
 * placement it shows. Session and gameplay statistics are singletons, so the ad-time, ad-death and
 * game-lost commands all write the counters the death-ad command later reads.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.Implementation.Commands;
using CalsaLio.Ads.Implementation.Configs;
using CalsaLio.Ads.Implementation.Models;
using CalsaLio.Statistics.API;
using CalsaLio.Statistics.Commands;
using CalsaLio.Statistics.Implementation;
using UnityEngine;
using Xunit;

namespace Tests.Rules
{
    public class InterstitialTests : Rig
    {
        private readonly Ads ads = new Ads();

        public InterstitialTests()
        {
            binder.Bind<IFullscreenAdsModel>().ToValue(ads);
            binder.Bind<ISessionStatistics>().To<SessionStatistics>().ToSingleton();
            binder.Bind<IGameplayStatistics>().To<GameplayStatistics>().ToSingleton();
            binder.Bind<InterstitialsDisplayModel>().ToSingleton();
        }

        // An ad completes as OnAdCompleteSignal's chain records it.
        private void Complete(AdPlacement placement)
        {
            var result = new AdResultData(placement, AdResult.Done, "test");
            Run<UpdateLastAdTimeCommand>(result);
            Run<UpdateLastAdDeathCommand>(result);
        }

        /// <summary>
        /// Advances engine time, then records each death as a lost game.
        /// </summary>
        private void Play(float seconds, int deaths)
        {
            Engine.Run(seconds);
            for (var i = 0; i < deaths; i++) Run<GameLostStatisticsCommand>();
        }

        /// <summary>
        /// The limits are 30 s and 2 deaths after an interstitial, and 20 s and 1 death after a
        /// rewarded ad. The first row clears every limit. Each later row is disabled or misses
        /// exactly one limit by a little.
        /// </summary>
        [Theory]
        [InlineData(true, 31, 21, 2, 1, true)]
        [InlineData(false, 31, 21, 2, 1, false)]
        [InlineData(true, 29, 21, 2, 1, false)]
        [InlineData(true, 31, 19, 2, 1, false)]
        [InlineData(true, 31, 21, 1, 1, false)]
        [InlineData(true, 31, 21, 2, 0, false)]
        public void DeathAdWaitsForTimeAndDeathsSinceEachKindOfAd(bool enabled,
            float sinceInterstitial, float sinceRewarded, int deathsSinceInterstitial, int deathsSinceRewarded, bool shown)
        {
            Config<InterstitialAdsConfig>(("isDeathAdEnabled", enabled), ("timeAfterInterstitial", 30f), ("timeAfterRewarded", 20f),
                ("deathsAfterInterstitial", 2), ("deathsAfterRewarded", 1));
            // The test builds the history from the row: Death ad, then the gap up to the rewarded
            // ad, for example 31-21=10 s with 1 death. Then comes the Continue ad and the rest of
            // the time. The Banner ad at the end does not restart either wait, since the first row
            // still shows.
            Complete(AdPlacement.Death);
            Play(sinceInterstitial - sinceRewarded, deathsSinceInterstitial - deathsSinceRewarded);
            Complete(AdPlacement.Continue);
            Play(sinceRewarded, deathsSinceRewarded);
            Complete(AdPlacement.Banner);

            Run<TryShowDeathAdCommand>();
            Assert.Equal(shown ? new[] { AdPlacement.Death } : new AdPlacement[0], ads.shown);
        }
    }
}
