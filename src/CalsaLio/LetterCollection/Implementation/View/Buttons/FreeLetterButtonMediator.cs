/*
 * Drives the free-letter button. A click shows the free-letter ad if one is ready. The button is
 * shown only while such an ad is ready and the current word still allows an ad letter. The free
 * letter itself is granted by the ad-complete command, not here. Visibility is rechecked after
 * each click and whenever a letter is collected.
 */
#region Usings

using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.Implementation.Signals;

#endregion

namespace CalsaLio.LetterCollection.Implementation.View.Buttons
{
    public class FreeLetterButtonMediator : LettersWindowButtonMediator<FreeLetterButton>
    {
        [Inject]
        private OnLetterCollectedSignal onLetterCollected;
        [Inject]
        private ILetterQuestModel lettersModel;
        [Inject]
        private IFullscreenAdsModel fullscreenAdsModel;

        public override void OnRegister()
        {
            base.OnRegister();
            onLetterCollected.AddListener(OnLetterCollectedHandler);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            onLetterCollected.RemoveListener(OnLetterCollectedHandler);
        }

        protected override void OnClick()
        {
            if (fullscreenAdsModel.IsAdReady(AdPlacement.FreeLetter))
            {
                fullscreenAdsModel.TryShowAd(AdPlacement.FreeLetter);
            }

            // Visibility is refreshed right after the click instead of waiting for the next
            // collected letter.
            TryShow();
        }

        protected override void TryShow()
        {
            if (fullscreenAdsModel.IsAdReady(AdPlacement.FreeLetter)
                && lettersModel.LetterData.IsFreeLetterAvailable)
            {
                View.Show();
            }
            else
            {
                View.Hide(false);
            }
        }

        private void OnLetterCollectedHandler(char letter)
        {
            TryShow();
        }
    }
}
