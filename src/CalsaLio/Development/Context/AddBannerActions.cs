/*
 * Registers two dev actions in the shared custom actions model, each forwarding straight to the
 * injected banner ads model; DevelopmentContext runs this command last in its InitDevActionsSignal
 * chain.
 */
using CalsaLio.Ads.API.Models;
using CalsaLio.Development.Implementation.Commands;

namespace CalsaLio.Development.Context
{
    /// <summary>
    /// Adds banner create and destroy dev actions.
    /// </summary>
    public class AddBannerActions : DevActionCommand
    {
        [Inject] private IBannerAdsModel bannerAdsModel;

        protected override void AddCommand()
        {
            AddCustomAction("Create Banner", CreateBanner);
            AddCustomAction("Destroy Banner", DestroyBanner);
        }

        private void CreateBanner()
        {
            bannerAdsModel.CreateBanner();
        }

        private void DestroyBanner()
        {
            bannerAdsModel.DestroyBanner();
        }
    }
}
