/*
 * Starts the analytics models for customization, high score, launch, input, purchases, iOS restore
 * and letter quest by calling Init on each in a fixed order.
 */
using CalsaLio.Analytics.Models;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Commands {
	public class InitAnalyticsCommand : HCommand {
		[Inject]
		private CustomizationAnalyticsModel customizationAnalytics;
		[Inject]
		private HighScoreAnalyticsModel highScoreAnalytics;
		[Inject]
		private LaunchAnalyticsModel launchAnalytics;
		[Inject]
		private InputAnalyticsModel inputAnalytics;
		[Inject]
		private PurchasesAnalyticsModel purchasesAnalytics;
		[Inject]
		private IOSRestoreAnalyticsModel iosRestoreAnalytics;
		[Inject]
		private LetterQuestAnalyticsModel lettersAnalytics;

		public override void Execute() {
			InitAnalytics();
		}

		/// <summary>
		/// Each run of the command calls every Init once, so running it again calls each Init a
		/// second time.
		/// </summary>
		private void InitAnalytics() {
			customizationAnalytics.Init();
			highScoreAnalytics.Init();
			launchAnalytics.Init();
			inputAnalytics.Init();
			purchasesAnalytics.Init();
			iosRestoreAnalytics.Init();
			lettersAnalytics.Init();
		}
	}
}
