/*
 * Adapts a banner provider service to IBannerAdsModel. The constructor subscribes to the service's
 * show event. That event records the height, marks the banner shown and dispatches the banner show
 * signal. DestroyBanner tells the service to remove the banner and dispatches the hide signal only
 * when a banner was actually showing.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.API.Signals;
using CalsaLio.Ads.Implementation.Services;

namespace CalsaLio.Ads.Implementation.Models
{
    /// <summary>
    /// Creates and destroys the banner through its provider service and keeps whether it shows and
    /// how high it was.
    /// </summary>
    public class BannerAdsModel : IBannerAdsModel
    {
        [Inject] private BannerShowSignal bannerShow;
        [Inject] private BannerHideSignal bannerHide;

        private readonly IBannerAdsProviderService service;

        public BannerAdsModel(IBannerAdsProviderService service)
        {
            this.service = service;
            // Height and visibility are learned only from this event: CreateBanner itself does not
            // mark the banner as shown.
            service.OnBannerShow += OnBannerShow;
        }

        public bool IsBannerShown { get; private set; }
        public float LastShownBannerHeight { get; private set; }

        public void CreateBanner()
        {
            service.CreateBanner();
        }

        public void DestroyBanner()
        {
            service.DestroyBanner();
            // The check stops a second hide from being dispatched when DestroyBanner is called
            // twice or before any banner showed. LastShownBannerHeight is kept after a hide.
            if (IsBannerShown)
            {
                IsBannerShown = false;
                bannerHide.Dispatch();
            }
        }

        private void OnBannerShow(float height)
        {
            IsBannerShown = true;
            LastShownBannerHeight = height;
            bannerShow.Dispatch(new AdShowData(AdPlacement.Banner, service.Provider), height);
        }
    }
}
