/*
 * Creates and destroys the banner and reports whether it shows and how tall it is.
 */
namespace CalsaLio.Ads.API.Models
{
    public interface IBannerAdsModel
    {
        bool IsBannerShown { get; }
        float LastShownBannerHeight { get; }
        void CreateBanner();
        void DestroyBanner();
    }
}
