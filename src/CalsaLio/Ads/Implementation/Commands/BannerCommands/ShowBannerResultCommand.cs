/*
 * The banner is kept only when resultPhase is set in the config's places.
 */
namespace CalsaLio.Ads.Implementation.Commands.BannerCommands
{
    internal class ShowBannerResultCommand : BaseBannerCommand
    {
        protected override bool ShouldEnable() => Config.Places.resultPhase;
    }
}
