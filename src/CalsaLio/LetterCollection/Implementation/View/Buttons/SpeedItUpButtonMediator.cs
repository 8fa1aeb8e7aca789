/*
 * Shows the speed-up button only while the current word still has timer boosts left and a
 * fullscreen ad for the speed-up placement is ready; a click tries to show that ad. Visibility is
 * re-checked on a new word, through the base class, and after each speed-up execution.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.API.Signals;
using CalsaLio.Strange;

namespace CalsaLio.LetterCollection.Implementation.View.Buttons
{
    public class SpeedItUpButtonMediator : LettersWindowButtonMediator<SpeedItUpButton>
    {
        [Inject]
        private IFullscreenAdsModel fullscreenAdsModel { get; set; }
        
        [Inject]
        private ILetterQuestModel lettersModel { get; set; }
        
        [Inject]
        private OnSpeedItUpExecutedSignal onSpeedItUpExecuted { get; set; }
        
        public override void OnRegister()
        {
            base.OnRegister();
            onSpeedItUpExecuted.AddListener(TryShow);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            onSpeedItUpExecuted.RemoveListener(TryShow);
        }

        protected override void OnClick()
        {
            // Readiness is checked again at click time; if no ad is ready, the click is ignored.
            if(fullscreenAdsModel.IsAdReady(AdPlacement.SpeedUpWordTimer))
            {
                fullscreenAdsModel.TryShowAd(AdPlacement.SpeedUpWordTimer);
            }
        }

        protected override void TryShow()
        {
            // Null word data hides the button without reading the boost state.
            if (lettersModel.WordData != null && 
                lettersModel.WordData.IsTimerBoostEnabled &&
                fullscreenAdsModel.IsAdReady(AdPlacement.SpeedUpWordTimer))
            {
                View.Show(0);
            }
            else
            {
                View.Hide();
            }
        }
    }
}
