/*
 * Shows a fullscreen ad for the Custom placement and reports back through the injected callback,
 * passing true only when the result is Finished. The command listens to the model's completion
 * event and stays retained while the ad runs. When the ad can't be shown, the listener and
 * callback are dropped at once and the callback is never called.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Strange;
using CalsaLio.Utils.Extensions;
using UnityEngine.Events;

namespace CalsaLio.Ads.Implementation.Commands
{
    public class ShowCustomAdCommand : HCommand
    {
        [Inject] private UnityAction<bool> customAction;
        [Inject] private IFullscreenAdsModel fullscreenAdsModel;

        public override void Execute()
        {
            fullscreenAdsModel.OnAdComplete.AddListener(OnAdComplete);

            if (fullscreenAdsModel.TryShowAd(AdPlacement.Custom))
            {
                Retain();
            }
            else
            {
                Clean();
            }
        }

        private void OnAdComplete(AdResultData resultData)
        {
            // Completions for other placements are ignored, and the command stays retained while
            // it waits.
            if (resultData.placement == AdPlacement.Custom)
            {
                bool result = resultData.result == AdResult.Finished;
                customAction.Dispatch(result);
                Clean();
                Release();
            }
        }

        private void Clean()
        {
            customAction = null;
            fullscreenAdsModel.OnAdComplete.RemoveListener(OnAdComplete);
        }
    }
}
