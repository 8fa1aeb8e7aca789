/*
 * Builds the fullscreen and banner ad models, fills their injections and hands both to the shared
 * IAdsEnabledModel. It then hooks banner commands onto the game lifecycle signals and registers
 * the interstitial display model as a singleton. Both injected fields must already be bound when
 * Execute runs. If AdsConfig is missing, the error is logged and adsModel.Init is never called,
 * but the banner bindings and the interstitial model are still set up.
 */
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.Implementation.Commands.BannerCommands;
using CalsaLio.Ads.Implementation.Configs;
using CalsaLio.Ads.Implementation.Models;
using CalsaLio.Ads.Implementation.Services;
using CalsaLio.Ads.Implementation.Services.MoPubService;
using CalsaLio.Config;
using CalsaLio.Core.Signals;
using CalsaLio.Core.Signals.Services;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Ads.ContextBinding
{
    public class InitAdsCommand : HCommand
    {
        [Inject] private IConfigService config;
        [Inject] private IAdsEnabledModel adsModel;

        public override void Execute()
        {
            InitAds();
            BindBannerSignals();
            injectionBinder.Bind<InterstitialsDisplayModel>().ToSingleton().CrossContext();
        }

        private void InitAds()
        {
            // The mock services are replaced below once the config is found; on the early return
            // they are simply dropped.
            IFullscreenAdsProviderService fullscreenService = new MockFullscreenAdsService();
            IBannerAdsProviderService bannerAdsProviderService = new MockBannerAdsService();

            AdsConfig adsConfig = config.GetConfig<AdsConfig>();

            if (adsConfig == null)
            {
                Debug.LogError("[Init] Ads config not found.");
                return;
            }

            // Object.Instantiate clones the config asset, so any later change touches only this
            // runtime copy.
            adsConfig = Object.Instantiate(adsConfig);
            // Both services get the MoPub provider settings and the player's ads consent as read
            // at this moment.
            fullscreenService = new MoPubFullScreenAdsService(adsConfig.MoPub, GDPR.API.PlayerConsents.GetAdsConsent());
            bannerAdsProviderService = new MoPubBannerAdsService(adsConfig.MoPub, GDPR.API.PlayerConsents.GetAdsConsent());

            FullscreenAdsModel fsAdsModel = new FullscreenAdsModel(fullscreenService);
            BannerAdsModel banAdsModel = new BannerAdsModel(bannerAdsProviderService);

            // The models are created with new rather than by the injector, so their [Inject]
            // members have to be filled here, before Init uses them.
            injectionBinder.injector.Inject(fsAdsModel);
            injectionBinder.injector.Inject(banAdsModel);

            adsModel.Init(fsAdsModel, banAdsModel);
        }

        private void BindBannerSignals()
        {
            // Start, resume and continue use the gameplay banner rule, pause uses the pause rule,
            // a loss uses the continue rule, game end uses the result rule, and restart and
            // context launch use the start rule. GetBinding adds to existing signal bindings,
            // while GameContinueSignal goes through Bind.
            commandBinder.GetBinding<GameStartSignal>().To<ShowBannerGameplayCommand>();
            commandBinder.GetBinding<GamePauseSignal>().To<ShowBannerPauseCommand>();
            commandBinder.GetBinding<GameResumeSignal>().To<ShowBannerGameplayCommand>();
            commandBinder.GetBinding<GameLostSignal>().To<ShowBannerContinueCommand>();
            commandBinder.GetBinding<GameEndSignal>().To<ShowBannerResultCommand>();
            commandBinder.GetBinding<GameRestartSignal>().To<ShowBannerStartCommand>();
            commandBinder.Bind<GameContinueSignal>().To<ShowBannerGameplayCommand>();
            commandBinder.GetBinding<HLaunchContextSignal>().To<ShowBannerStartCommand>();
        }
    }
}
