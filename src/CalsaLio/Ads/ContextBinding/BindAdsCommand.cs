/*
 * Registers the ads module's models and signals as cross-context singletons and wires the ad
 * lifecycle signals to commands. When an ad is shown, the continue timer stops, music is muted and
 * the banner is destroyed. When an ad completes, eight commands run in order. They record the ad
 * time, death count and display count, apply continue or currency rewards, resume the timer and
 * restore music. For Currency ads only, they also bring the banner back.
 */
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.API.Signals;
using CalsaLio.Ads.Implementation.Commands;
using CalsaLio.Ads.Implementation.Commands.BannerCommands;
using CalsaLio.Ads.Implementation.Models;
using CalsaLio.Audio.Commands;
using CalsaLio.Economy.Bonuses.Currency.Commands;
using CalsaLio.GameplayUI.Continue.Commands;
using CalsaLio.Strange;

namespace CalsaLio.Ads.ContextBinding
{
    public class BindAdsCommand : HBindCommand
    {
        public override void Execute()
        {
            // The three model interfaces are chained onto one binding, so all of them resolve to
            // the same AdsEnabledModel singleton.
            injectionBinder
                .Bind<IFullscreenAdsModel>()
                .Bind<IBannerAdsModel>()
                .Bind<IAdsEnabledModel>().To<AdsEnabledModel>().ToSingleton().CrossContext()
                ;

            injectionBinder.Bind<OnAdShowSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnAdCompleteSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<ShowCustomAdSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnAdClickSignal>().ToSingleton().CrossContext();

            injectionBinder.Bind<BannerShowSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<BannerClickSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<BannerHideSignal>().ToSingleton().CrossContext();

            commandBinder.Bind<OnAdShowSignal>()
                .To<StopContinueTimerCommand>()
                .To<MuteMusicOnAdCommand>()
                .To<HideBannerAdCommand>()
                ;

            // InSequence runs the commands one after another in the listed order, so the
            // statistics are updated before the reward, timer, music and banner steps run.
            commandBinder.Bind<OnAdCompleteSignal>()
                .To<UpdateLastAdTimeCommand>()
                .To<UpdateLastAdDeathCommand>()
                .To<IncrementAdsDisplayedCountCommand>()
                .To<TryContinueGameplayOnAdCommand>()
                .To<TryCollectCurrencyOnAdCommand>()
                .To<ResumeContinueTimerCommand>()
                .To<RestoreMusicAfterAdCommand>()
                .To<ShowBannerAfterCurrencyAd>()
                .InSequence();

            commandBinder.Bind<ShowCustomAdSignal>()
                .To<ShowCustomAdCommand>();
        }
    }
}
