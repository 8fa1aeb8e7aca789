/*
 * The banner is kept only when gameplayPhase is set in the config's places.
 */
namespace CalsaLio.Ads.Implementation.Commands.BannerCommands
{
    internal class ShowBannerGameplayCommand : BaseBannerCommand
    {
        protected override bool ShouldEnable() => Config.Places.gameplayPhase;
    }
}
