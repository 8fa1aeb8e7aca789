/*
 * Wires up analytics at startup. It registers one cross-context service and factory, and one
 * instance of each analytics model. It then hangs an analytics command on each signal being
 * reported. Binding a model here does not run its Init, so its listeners attach only when that is
 * called.
 */
using CalsaLio.Ads.API.Signals;
using CalsaLio.Analytics.Models;
using CalsaLio.Core.Signals;
using CalsaLio.Economy.Bonuses.Currency;
using CalsaLio.Economy.Bonuses.RetentionBonus;
using CalsaLio.Profile;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Commands {
	/// <summary>
	/// Binds the service, the factory and the models across contexts, and adds each event command
	/// to the signal it reports. Signals that already have commands are extended with GetBinding.
	/// </summary>
	public class BindCoreAnalyticsCommand : HBindCommand {
		public override void Execute() {
			// Bound through the interface, so every model and command that injects
			// IAnalyticsService shares this one AnalyticsService.
			injectionBinder.Bind<IAnalyticsService>().To<AnalyticsService>().ToSingleton().CrossContext();
			injectionBinder.Bind<AnalyticsEventFactory>().ToSingleton().CrossContext();

			// One instance of each model serves every context that injects it, so listeners added
			// by its Init are not duplicated per context.
			injectionBinder.Bind<CustomizationAnalyticsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<HighScoreAnalyticsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<LaunchAnalyticsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<InputAnalyticsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<PurchasesAnalyticsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<IOSRestoreAnalyticsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<LetterQuestAnalyticsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<ContinueAnalyticsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<GameStateAnalyticsModel>().ToSingleton().CrossContext();

			// The games-played milestones follow the start, after the statistics have counted it.
			commandBinder.GetBinding<GameStartSignal>().To<GameStartAnalyticsCommand>().To<GamesCountingAnalyticsCommand>();
			commandBinder.GetBinding<GamePauseSignal>().To<GamePauseAnalyticsCommand>();
			commandBinder.GetBinding<GameResumeSignal>().To<GameResumeAnalyticsCommand>();
			commandBinder.GetBinding<GameLostSignal>().To<GameLostAnalyticsCommand>();
			commandBinder.GetBinding<GameEndSignal>().To<GameEndAnalyticsCommand>();

			// Ad show and complete are appended to existing bindings; the click and banner signals
			// below get fresh bindings through Bind.
			commandBinder.GetBinding<OnAdShowSignal>().To<AdShowAnalyticsCommand>();
			commandBinder.GetBinding<OnAdCompleteSignal>().To<AdCompleteAnalyticsCommand>();
			commandBinder.Bind<OnAdClickSignal>().To<AdClickAnalyticsCommand>();
			commandBinder.Bind<BannerShowSignal>().To<BannerAdShowAnalyticsCommand>();
			commandBinder.Bind<BannerClickSignal>().To<BannerAdClickAnalyticsCommand>();

			// The currency bonus signal is bound fresh while the retention bonus signal is
			// extended; the nickname and avatar signals are injected as cross-context singletons
			// by the auth bind command.
			commandBinder.Bind<CurrencyBonusCollectedSignal>().To<CurrencyBonusCollectedAnalyticsCommand>();
			commandBinder.GetBinding<RetentionBonusCollectedSignal>().To<RetentionBonusCollectedAnalyticsCommand>();
			commandBinder.Bind<NicknameChangedSignal>().To<NicknameChangedAnalyticsCommand>();
			commandBinder.Bind<AvatarChangedSignal>().To<AvatarChangedAnalyticsCommand>();
		}
	}
}
