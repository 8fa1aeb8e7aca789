/*
 * Keeps the placeholder's height in step with the banner. While registered it follows the banner
 * show and hide signals, and on registration it matches a banner already on screen.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.API.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View {
    public class BannerPlaceholderMediator : HMediator<BannerPlaceholder> {
        [Inject] private IBannerAdsModel bannerAdsModel;
        [Inject] private BannerShowSignal bannerShowSignal;
        [Inject] private BannerHideSignal bannerHideSignal;

        public override void OnRegister() {
            bannerShowSignal.AddListener(OnBannerShow);
            bannerHideSignal.AddListener(OnBannerHide);

            // Without this check, a placeholder created while a banner is shown would not reserve
            // space until the next show signal.
            if (bannerAdsModel.IsBannerShown) {
                Show(bannerAdsModel.LastShownBannerHeight);
            }
        }

        private void OnBannerHide() {
            View.Hide();
        }

        private void OnBannerShow(AdShowData adShowData, float height) {
            Show(height);
        }

        private void Show(float height) {
            View.Show(height);
        }

        public override void OnRemove() {
            // Listeners come off on removal, so later banner signals don't update a removed view.
            bannerShowSignal.RemoveListener(OnBannerShow);
            bannerHideSignal.RemoveListener(OnBannerHide);
        }
    }
}
