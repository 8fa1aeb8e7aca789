/*
 * The banner is kept only when startPhase is set in the config's places.
 */
namespace CalsaLio.Ads.Implementation.Commands.BannerCommands
{
    internal class ShowBannerStartCommand : BaseBannerCommand
    {
        protected override bool ShouldEnable() => Config.Places.startPhase;
    }
}
