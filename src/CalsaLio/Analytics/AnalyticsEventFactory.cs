/*
 * Builds analytics events pre-filled with a shared set of player, economy, ad and session
 * parameters, so each command and mediator shown here that calls CreateEvent sends the same
 * context fields. The injected models are read when CreateEvent runs, so the values reflect state
 * at the moment the event is built. Callers then chain their own ST1/ST2/ST3 categories, value or
 * extra parameters onto the returned event before passing it to the analytics service.
 */
using CalsaLio.Ads.API.Models;
using CalsaLio.Analytics.Extensions;
using CalsaLio.Auth;
using CalsaLio.Challenges.API.Models;
using CalsaLio.Config;
using CalsaLio.Database;
using CalsaLio.Economy;
using CalsaLio.Profile;
using CalsaLio.Score;
using CalsaLio.Statistics.API;
using JetBrains.Annotations;

namespace CalsaLio.Analytics {
	[UsedImplicitly]
	public class AnalyticsEventFactory {
		[Inject]
		private IAuthService auth;
		[Inject]
		private ILifetimeStatistics lifestimeStats;
		[Inject]
		private ISessionStatistics sessionStatistics;
		[Inject]
		private IEconomyStatistics economyStats;
		[Inject]
		private IProfileModel profile;
		[Inject]
		private IConfigService config;
		[Inject]
		private IEconomyModel economy;
		[Inject]
		private IScoreModel score;
		[Inject]
		private IAdsEnabledModel adsModel;
		[Inject]
		private IChallengesModel challengesModel;

		public AnalyticsEvent CreateEvent(string eventName) {
			// id_type is the label from GetUserIDType, not the raw provider name. The tap count is
			// cast to float, while the other counts are passed as they are.
			AnalyticsEvent analyticsEvent = AnalyticsEvent.Create(eventName)
				.Parameter("sku", config.GetConfig<AnalyticsConfig>().HBI.Sku)
				.Parameter("id", auth.UserID)
				.Parameter("id_type", auth.GetUserIDType()) //расширение
				.Parameter("sessions", lifestimeStats.SessionsCount)
				.Parameter("avatar_id", profile.Avatar)
				.Parameter("nickname", profile.Nickname)
				.Parameter("online", ConnectionMonitor.IsConnected)
				.Parameter("chips", economy.SoftCurrency)
				.Parameter("best_score", score.BestScore)
				.Parameter("taps", (float)lifestimeStats.TapsCount)
				.Parameter("games", lifestimeStats.GamesPlayed)
				.Parameter("gifts_claimed", economyStats.RetentionBonusesClaimed)
				.Parameter("chips_added", economyStats.SoftCurrencyBalance.added)
				.Parameter("chips_spent", economyStats.SoftCurrencyBalance.spent)
				.Parameter("rewards", adsModel.AreRewardedAdsEnabled)
				.Parameter("ads_status", adsModel.AreAdsEnabled)
				.Parameter("level", lifestimeStats.CurrentLevel)
				.Parameter("stage", sessionStatistics.CurrentStage);

			// Challenge fields are added only while a challenge is active; otherwise the event has
			// no challenge_id or challenge_n.
			if (challengesModel.IsChallengeActive) {
				var activeChallenge = challengesModel.ActiveChallenge;

				analyticsEvent
					.Parameter("challenge_id", activeChallenge.ConfigData.Id)
					.Parameter("challenge_n", activeChallenge.Index);
			}

			// Returned unsent, so the caller must still call LogEvent.
			return analyticsEvent;
		}
	}
}
