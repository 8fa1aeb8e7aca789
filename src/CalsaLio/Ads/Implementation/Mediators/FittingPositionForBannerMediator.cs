/*
 * Subscribes to the banner show and hide signals while the mediator is registered. On a show it
 * passes the banner's height to the view as an offset, and on a hide it passes zero.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.API.Signals;
using CalsaLio.Strange;
using CalsaLio.Utils.UI;

namespace CalsaLio.Ads.Implementation.Mediators
{
    /// <summary>
    /// Keeps its view above the banner: moved up by the banner's height while it shows, back when
    /// it hides.
    /// </summary>
    public class FittingPositionForBannerMediator : HMediator<VerticalPositionChanger>
    {
        [Inject] private IBannerAdsModel bannerAdsModel;
        [Inject] private BannerShowSignal bannerShowSignal;
        [Inject] private BannerHideSignal bannerHideSignal;

        public override void OnRegister()
        {
            bannerShowSignal.AddListener(OnBannerShow);
            bannerHideSignal.AddListener(OnBannerHide);

            // If the banner was already showing before this view registered, no show signal will
            // come, so the offset is read from the model's last known height.
            if (bannerAdsModel.IsBannerShown)
            {
                View.SetOffset(bannerAdsModel.LastShownBannerHeight);
            }
        }

        public override void OnRemove()
        {
            // Unsubscribes here so that a removed view is no longer moved by later banner signals.
            bannerShowSignal.RemoveListener(OnBannerShow);
            bannerHideSignal.RemoveListener(OnBannerHide);
        }

        private void OnBannerShow(AdShowData adShowData, float height)
        {
            View.SetOffset(height);
        }

        private void OnBannerHide()
        {
            // A hide carries no height, so the offset resets to zero.
            View.SetOffset(0);
        }
    }
}
