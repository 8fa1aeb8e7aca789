/*
 * The banner is kept only when pausePhase is set in the config's places.
 */
namespace CalsaLio.Ads.Implementation.Commands.BannerCommands
{
    internal class ShowBannerPauseCommand : BaseBannerCommand
    {
        protected override bool ShouldEnable() => Config.Places.pausePhase;
    }
}
