/*
 * Configures the root dependency-injection context: it registers singletons that other contexts
 * can also inject, and wires three framework signals to ordered command chains. Each chain is
 * marked InSequence, so StrangeIoC runs its commands one after another in the listed order, and a
 * command that retains itself holds back the rest. The first chain binds feature modules, the
 * second initialises services, and the third starts the session and loads gameplay. Reordering a
 * chain changes which services are ready when a later command runs.
 */
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.ContextBinding;
using CalsaLio.Analytics.Commands;
using CalsaLio.API.Commands;
using CalsaLio.Audio.Commands;
using CalsaLio.Auth;
using CalsaLio.Challenges.API;
using CalsaLio.Challenges.ContextBinding;
using CalsaLio.Config;
using CalsaLio.Core.Commands;
using CalsaLio.Core.Signals;
using CalsaLio.Database;
using CalsaLio.Development.API.Models;
using CalsaLio.Development.Implementation.Commands;
using CalsaLio.Development.Implementation.Models;
using CalsaLio.Economy;
using CalsaLio.Economy.Bonuses.Currency.Commands;
using CalsaLio.Economy.Bonuses.RetentionBonus.Commands;
using CalsaLio.Firebase;
using CalsaLio.GameplayUI.Continue.Commands;
using CalsaLio.GameplayUI.TopBar;
using CalsaLio.Leaderboards;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.ContextBinding;
using CalsaLio.Loader;
using CalsaLio.Profile;
using CalsaLio.Profile.Avatars;
using CalsaLio.Purchases.Commands;
using CalsaLio.Save;
using CalsaLio.Score;
using CalsaLio.Settings.ClearData;
using CalsaLio.Statistics.API;
using CalsaLio.Statistics.Commands;
using CalsaLio.Strange;
using CalsaLio.Windows.Commands;
using UnityEngine;

namespace CalsaLio.Core
{
    public class CoreContext : HContext
    {
        public CoreContext(MonoBehaviour view) : base(view) { }

        protected override void mapBindings()
        {
            Debug.Log("[CoreContext] mapBindings()");
            // CrossContext lets other contexts, such as DevelopmentContext, inject these same
            // singletons; dev action commands there reach IDevCustomActionsModel through
            // DevActionCommand.
            injectionBinder.Bind<IDevCustomActionsModel>().To<DevCustomActionsModel>().ToSingleton().CrossContext();
            injectionBinder.Bind<IProfileModel>().To<ProfileModel>().ToSingleton().CrossContext();
            injectionBinder.Bind<ICustomSaveModel>().To<CustomSaveModel>().ToSingleton().CrossContext();
            // Binds whatever AvatarsFactory is in the loaded scenes when mapping runs; Unity's
            // FindObjectOfType returns null when none is active, and that null would then be the
            // bound value.
            injectionBinder.Bind<AvatarsFactory>().ToValue(FindObjectOfType<AvatarsFactory>()).CrossContext();
            // Explicit singleton with CrossContext, so a ClearDataSignal dispatched from another
            // context reaches the clear chain below.
            injectionBinder.Bind<ClearDataSignal>().ToSingleton().CrossContext();

            // The clear commands run in this order, with ClearModelsCommand last after the other
            // clear steps.
            commandBinder.Bind<ClearDataSignal>()
                .To<ClearHBIDataCommand>()
                .To<ClearCoroutinesCommand>()
                .To<ClearFirebaseCommand>()
                .To<ClearPrefsCommand>()
                .To<ClearModelsCommand>()
                .InSequence();

            injectionBinder.Bind<IChromakeyModel>().To<Development.Implementation.Models.ChromakeyModel>().ToSingleton().CrossContext();
            // Shared singleton, so the Top Bar toggle dev action in DevelopmentContext dispatches
            // the same instance that listeners here receive.
            injectionBinder.Bind<ToggleTopBarVisibilitySignal>().ToSingleton().CrossContext();

            commandBinder.Bind<HMapContextBindingsSignal>()
                .To<BindAudioCommand>()
                .To<BindStatisticsCommand>()
                .To<BindAuthCommand>()
                .To<BindConfigCommand>()
                .To<Leaderboards.BindCoreLeaderboardsCommand>()
                .To<BindScoreCommand>()
                .To<BindContinueCommand>()
                .To<BindAdsCommand>()
                .To<BindGameSignalsCommand>()
                .To<Economy.BindCoreEconomyCommand>()
                .To<BindCoreAnalyticsCommand>()
                .To<BindPurchasesCommand>()
                .To<BindLettersCommand>()
                .To<BindChallengesCommand>()
                .InSequence();

            // StartConnectionMonitorCommand comes after CreateFirebaseAppCommand, and
            // ConnectionMonitor.Start reads HFirebaseDatabase.Instance, so check that dependency
            // before moving either.
            commandBinder.Bind<HPostContextBindingsSignal>()
                .To<SetTargetFrameRateCommand>()
                .To<SetSleepTimeoutCommand>()
                .To<StartWindowContextCommand>()
                .To<InitConfigCommand>()
                .To<CreateFirebaseAppCommand>()
                .To<InitAuthCommand>()
                .To<InitContinueTimerCommand>()
                .To<InitEconomyCommand>()
                .To<InitCurrencyBonusCommand>()
                .To<InitRetentionBonusCommand>()
                .To<InitProfileCommand>()
                .To<InitAudioCommand>()
                .To<InitAnalyticsCommand>()
                .To<InitAdsCommand>()
                .To<InitHApiCommand>()
                .To<StartConnectionMonitorCommand>()
                .To<SignInAuthCommand>()
                .To<InitLettersCommand>()
                .To<Challenges.ContextBinding.InitChallengesModelCommand>()
                .InSequence();

            // TryStartDevContextCommand runs before the gameplay UI and gameplay are loaded.
            commandBinder.Bind<HLaunchContextSignal>()
                .To<UpdateSessionsCountCommand>()
                .To<TryStartDevContextCommand>()
                .To<Analytics.Commands.OnAppStartAnalyticsEventCommand>()
                .To<LoadGameplayUICommand>()
                .To<LoadGameplayCommand>()
                .To<InitPurchasesCommand>()
                .To<ResetCurrentScoreCommand>()
                .To<ResetContinueTimerCommand>()
                .InSequence();
        }
    }
}
