/*
 * Shows or hides the currency bonus button: it is hidden when a game starts, rechecked for a ready
 * ad at registration and at each game end, and hidden once a tap actually starts the ad.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Economy.Bonuses.Currency
{
    /// <summary>
    /// Offers one currency ad a game end while an ad is ready; the bonus itself is given by
    /// TryCollectCurrencyOnAdCommand once the ad finishes.
    /// </summary>
    public class CurrencyBonusMediator : HButtonMediator<CurrencyBonusButton>
    {
        [Inject]
        private IFullscreenAdsModel fullscreenAdsModel;
        [Inject]
        private GameStartSignal gameStart;
        [Inject]
        private GameEndSignal gameEnd;

        public override void OnRegister()
        {
            base.OnRegister();
            gameStart.AddListener(Hide);
            gameEnd.AddListener(TryShow);
            // Checked at registration too, so the button matches ad readiness before any game has
            // ended.
            TryShow();
        }

        public override void OnRemove()
        {
            base.OnRemove();
            gameStart.RemoveListener(Hide);
            gameEnd.RemoveListener(TryShow);
        }

        private void TryShow()
        {
            if (fullscreenAdsModel.IsAdReady(AdPlacement.Currency))
            {
                Show();
            }
            else
            {
                Hide();
            }
        }

        protected override void OnClick()
        {
            // If the ad does not start, the button stays visible so the player can tap again.
            if (fullscreenAdsModel.TryShowAd(AdPlacement.Currency))
            {
                Hide();
            }
        }
    }
}
