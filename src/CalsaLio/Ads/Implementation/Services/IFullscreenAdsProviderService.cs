/*
 * The contract an ad provider implements for fullscreen ads: readiness and showing per placement,
 * plus show, click and completion events that carry the placement.
 */
using CalsaLio.Ads.API.Data;
using UnityEngine.Events;

namespace CalsaLio.Ads.Implementation.Services
{
    public interface IFullscreenAdsProviderService
    {
        event UnityAction<AdPlacement> OnAdShow;
        event UnityAction<AdPlacement> OnAdClick;
        /// <summary>
        /// Fires once per shown ad with the placement and the result the provider reports.
        /// </summary>
        event UnityAction<AdPlacement, AdResult> OnAdComplete;

        string Provider { get; }
        bool IsAdReady(AdPlacement placement);
        void ShowAd(AdPlacement placement);
    }
}
