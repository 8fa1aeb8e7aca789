/*
 * Adapts a fullscreen provider service to IFullscreenAdsModel. The constructor hooks the service's
 * show, click and complete events and re-dispatches each one as a signal. Each signal carries the
 * placement, the provider name and, for completion, the result.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.API.Signals;
using CalsaLio.Ads.Implementation.Services;

namespace CalsaLio.Ads.Implementation.Models
{
    /// <summary>
    /// Shows fullscreen ads through its provider service and turns the service's events into the
    /// ad signals.
    /// </summary>
    public class FullscreenAdsModel : IFullscreenAdsModel
    {
        [Inject] private OnAdShowSignal onAdShow;
        [Inject] private OnAdCompleteSignal onAdComplete;
        [Inject] private OnAdClickSignal onAdClick;

        private readonly IFullscreenAdsProviderService service;

        public FullscreenAdsModel(IFullscreenAdsProviderService service)
        {
            this.service = service;
            // The lambdas capture the service so that every signal names the provider that raised
            // it.
            service.OnAdShow += placement => onAdShow.Dispatch(new AdShowData(placement, service.Provider));
            service.OnAdClick += placement => onAdClick.Dispatch(new AdShowData(placement, service.Provider));
            service.OnAdComplete += (placement, result) =>
                onAdComplete.Dispatch(new AdResultData(placement, result, service.Provider));
        }

        public OnAdCompleteSignal OnAdComplete => onAdComplete;

        public bool IsAdReady(AdPlacement placement) => service.IsAdReady(placement);

        /// <summary>
        /// Readiness is checked before showing, so the provider's ShowAd only runs for a ready
        /// placement, and false means nothing was shown.
        /// </summary>
        public bool TryShowAd(AdPlacement placement)
        {
            if (!service.IsAdReady(placement))
            {
                return false;
            }

            service.ShowAd(placement);
            return true;
        }
    }
}
