using System.Collections.Generic;
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.Implementation.EditorAds;
using UnityEngine;
using UnityEngine.Events;

namespace CalsaLio.Ads.Implementation.Services
{
    /// <summary>
    /// The editor's fullscreen ads: a shown ad is one EditorAdButton per result, spawned from the
    /// "EditorAdButton" resource, and a click completes the ad with that button's result.
    /// </summary>
    public class MockFullscreenAdsService : IFullscreenAdsProviderService
    {
        private static readonly AdResult[] Results = { AdResult.Finished, AdResult.Skipped, AdResult.Failed };

        private readonly List<EditorAdButton> buttons = new List<EditorAdButton>();

        public event UnityAction<AdPlacement> OnAdShow;
        // Editor ads have nothing to click through to.
        public event UnityAction<AdPlacement> OnAdClick;
        public event UnityAction<AdPlacement, AdResult> OnAdComplete;

        public string Provider => "Editor";

        public bool IsAdReady(AdPlacement placement) => buttons.Count == 0;

        public void ShowAd(AdPlacement placement)
        {
            EditorAdButton prefab = Resources.Load<EditorAdButton>("EditorAdButton");
            foreach (AdResult result in Results)
            {
                EditorAdButton button = Object.Instantiate(prefab);
                button.name = result.ToString();
                button.Placement = placement;
                button.Result = result;
                button.OnClick += () => Complete(button);
                buttons.Add(button);
            }

            OnAdShow?.Invoke(placement);
        }

        private void Complete(EditorAdButton clicked)
        {
            foreach (EditorAdButton button in buttons)
            {
                Object.Destroy(button.gameObject);
            }

            buttons.Clear();
            OnAdComplete?.Invoke(clicked.Placement, clicked.Result);
        }
    }
}
