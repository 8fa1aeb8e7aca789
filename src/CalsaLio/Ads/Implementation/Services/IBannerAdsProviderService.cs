using UnityEngine.Events;

namespace CalsaLio.Ads.Implementation.Services
{
    public interface IBannerAdsProviderService
    {
        /// <summary>
        /// Raised with the banner's height once it shows.
        /// </summary>
        event UnityAction<float> OnBannerShow;

        string Provider { get; }
        void CreateBanner();
        void DestroyBanner();
    }
}
