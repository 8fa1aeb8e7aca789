/*
 * Checks which analytics event GamesCountingAnalyticsCommand logs for a lifetime games-played
 * count. The test class is itself the IAnalyticsService, so every logged event name lands in a
 * list. The constructor binds everything the event factory reads, and Rig's injector then runs the
 * command.
 */
using System.Collections.Generic;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.API.Signals;
using CalsaLio.Ads.Implementation.Models;
using CalsaLio.Analytics;
using CalsaLio.Analytics.Commands;
using CalsaLio.Auth;
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Challenges.Implementation.Models;
using CalsaLio.Economy;
using CalsaLio.Profile;
using CalsaLio.Profile.Avatars;
using CalsaLio.Score;
using CalsaLio.Statistics.API;
using CalsaLio.Statistics.Implementation;
using Xunit;

namespace Tests.Rules
{
    public class GamesCountingTests : Rig, IAnalyticsService
    {
        private readonly List<string> events = new List<string>();

        // What the analytics event factory reads, bound as the core context binds it.
        public GamesCountingTests()
        {
            // Binding the test itself captures the events that would otherwise be sent.
            binder.Bind<IAnalyticsService>().ToValue(this);
            binder.Bind<IAuthService>().To<AuthService>();
            // A singleton, so the GamesPlayed value set in the test is the same one the command
            // reads. A plain To binding would hand out a fresh instance on each request.
            binder.Bind<ILifetimeStatistics>().To<LifetimeStatistics>().ToSingleton();
            binder.Bind<ISessionStatistics>().To<SessionStatistics>();
            binder.Bind<IEconomyStatistics>().To<EconomyStatistics>();
            binder.Bind<IProfileModel>().To<ProfileModel>();
            // No avatars factory is provided; it is bound to null.
            binder.Bind<AvatarsFactory>().ToValue(null);
            binder.Bind<IEconomyModel>().To<EconomyModel>();
            binder.Bind<IScoreModel>().To<ScoreModel>();
            binder.Bind<IAdsEnabledModel>().To<AdsEnabledModel>();
            binder.Bind<IChallengesModel>().To<ChallengesModel>();
            Singletons(typeof(AnalyticsEventFactory), typeof(NicknameChangedSignal), typeof(AvatarChangedSignal), typeof(OnAdCompleteSignal),
                typeof(OnChallengeStartedSignal), typeof(OnChallengeCompletedSignal), typeof(OnChallengeFailedSignal), typeof(OnChallengeCanceledSignal));
            Config<AnalyticsConfig>();
        }

        void IAnalyticsService.LogEvent(AnalyticsEvent analyticsEvent) => events.Add(analyticsEvent.Name);

        /// <summary>
        /// Only counts of 3 and 10 log an event. Counts of 2, 7 and 11 log nothing, and joining an
        /// empty list gives "".
        /// </summary>
        [Theory]
        [InlineData(2, "")]
        [InlineData(3, "played_3_times")]
        [InlineData(7, "")]
        [InlineData(10, "played_10_times")]
        [InlineData(11, "")]
        public void LogsOnlyTheGameThatReachesAMilestone(int games, string logged)
        {
            Get<ILifetimeStatistics>().GamesPlayed = games;
            Run<GamesCountingAnalyticsCommand>();
            Assert.Equal(logged, string.Join(" ", events));
        }
    }
}
