/*
 * Decides when the cross-promo button appears. It shows on registration and on restart once the
 * player has played enough games, whenever the model has a ready game, and it also shows when an
 * icon finishes loading later. When gameplay starts, it slides out and is disabled. Both a click
 * and that disable mark the promo as watched, which makes the model pick and load the next game.
 */
using DG.Tweening;
using CalsaLio.GameplayUI.CrossPromo.API;
using CalsaLio.Strange;
using CalsaLio.Statistics.API;
using CalsaLio.Core.Signals;
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.GameplayUI.CrossPromo.Implementation
{
    public class CrossPromoButtonMediator : HButtonMediator<CrossPromoButton>
    {
        [Inject]
        private ICrossPromo crossPromo;

        [Inject]
        private GameStartSignal gameStartSignal;

        [Inject]
        private GameRestartSignal gameRestartSignal;

        [Inject]
        private ISessionStatistics sessionStatistics;

        [Inject]
        private IConfigService configService;

        private bool canShow;

        public override void OnRegister()
        {
            base.OnRegister();
            
            crossPromo.OnLoaded += OnLoaded;
            gameStartSignal.AddListener(OnGameplayStart);
            gameRestartSignal.AddListener(OnGameRestart);

            InitView();
        }
        
        /// <summary>
        /// A restart re-allows the promo and shows it at once if a game is already ready.
        /// </summary>
        private void OnGameRestart()
        {
            canShow = true;
            TryShowPromo();
        }
        
        /// <summary>
        /// Blocks late icon loads from showing the promo during gameplay.
        /// </summary>
        private void OnGameplayStart()
        {
            canShow = false;
            View.SlideOut(DisableView);
        }

        /// <summary>
        /// Marks the promo watched only if it was actually visible, so the rotation advances only
        /// after a real display.
        /// </summary>
        private void DisableView()
        {
            if (View.IsActive())
            {
                View.Hide();
                crossPromo.SetWatched();
            }
        }

        private void InitView()
        {
            canShow = true;
            View.Hide();

            TryShowPromo();
        }

        private void TryShowPromo()
        {
            if (crossPromo.IsReady())
            {
                OnLoaded(crossPromo.GameData);
            }   
        }

        /// <summary>
        /// Called both directly and from the model's load event. It sets the new game, places the
        /// button off screen, activates it, and slides it in.
        /// </summary>
        private void OnLoaded(API.CrossPromoGame promoteGame)
        {
            if (!IsViewReady())
                return;
            
            View.ChangePromotedGame(promoteGame.IconSprite, promoteGame.BundleId);
            View.SetToOrigin();
            View.Show();
            View.SlideIn();
        }

        private bool IsViewReady() => canShow && PlayedMinGames() && crossPromo.IsReady();

        /// <summary>
        /// For example, with GameplaysToSkip at 3, the promo stays hidden until 3 games have been
        /// played.
        /// </summary>
        private bool PlayedMinGames()
        {
            return sessionStatistics.GamesPlayed >= configService.GetConfig<CrossPromoConfig>().GameplaysToSkip;
        }

        public override void OnRemove()
        {
            base.OnRemove();
            
            crossPromo.OnLoaded -= OnLoaded;
            gameStartSignal.RemoveListener(OnGameplayStart);
            gameRestartSignal.RemoveListener(OnGameRestart);
        }

        /// <summary>
        /// Opening the store link also disables the view, which advances to the next promoted game.
        /// </summary>
        protected override void OnClick()
        {
            View.StopShake();

            var url = crossPromo.GameData.PromotedUrl;
            Application.OpenURL(url);

            DisableView();
        }
    }
}
