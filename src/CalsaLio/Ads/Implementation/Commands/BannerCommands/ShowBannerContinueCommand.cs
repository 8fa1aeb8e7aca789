/*
 * The banner is kept only when continueButtonPhase is set in the config's places.
 */
namespace CalsaLio.Ads.Implementation.Commands.BannerCommands
{
    internal class ShowBannerContinueCommand : BaseBannerCommand
    {
        protected override bool ShouldEnable() => Config.Places.continueButtonPhase;
    }
}
