/*
 * Raises OnBannerShow synchronously inside CreateBanner, so BannerAdsModel marks the banner shown
 * before CreateBanner returns.
 */
using UnityEngine.Events;

namespace CalsaLio.Ads.Implementation.Services
{
    /// <summary>
    /// The editor's banner: shows at once with a standard banner height.
    /// </summary>
    public class MockBannerAdsService : IBannerAdsProviderService
    {
        private const float BannerHeight = 150;

        private bool isShown;

        public event UnityAction<float> OnBannerShow;

        public string Provider => "Editor";

        public void CreateBanner()
        {
            // The flag makes the show event fire once per show; DestroyBanner clears it so that
            // the next CreateBanner shows again.
            if (!isShown)
            {
                isShown = true;
                OnBannerShow?.Invoke(BannerHeight);
            }
        }

        public void DestroyBanner()
        {
            isShown = false;
        }
    }
}
