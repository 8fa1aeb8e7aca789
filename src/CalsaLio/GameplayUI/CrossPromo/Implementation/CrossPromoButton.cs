/*
 * Promo button that slides in from a mirrored off-screen point, then shakes in a loop to draw
 * attention. Show and Hide only toggle the game object and report zero duration. The show and
 * click events carry the game name derived from the promoted bundle ID, so ChangePromotedGame must
 * be called before Show for that name to be right.
 */
using DG.Tweening;
using CalsaLio.GameplayUI.CrossPromo.API;
using CalsaLio.Strange;
using CalsaLio.Utils;
using CalsaLio.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace CalsaLio.GameplayUI.CrossPromo.Implementation
{
    public class CrossPromoButton : HButton
    {
        [SerializeField] private Transform destination;
        [SerializeField] private Image promotedGameImage;

        Vector3 OnScreenPosition => destination.position;
        /// <summary>
        /// Passes the destination position and its negated x to Modify, so the off-screen point
        /// mirrors the on-screen one along x.
        /// </summary>
        Vector3 OffScreenPosition => destination.position.Modify(destination.position.x * -1f);

        [Header("Animation Parameters")]
        [SerializeField] private float shakeDuration = 1.5f;
        [SerializeField] private float shakePower = 0.25f;
        [SerializeField] private float delayBetweenShakes = 1.5f;
        [SerializeField] private float slideInDuration = 1.5f;

        private string promotedGameName;
        
        private Sequence shakeSeq;

        public event UnityAction<string> OnGameShow;
        public event UnityAction<string> OnGameClick;
        
        public void ChangePromotedGame(Sprite promoGame, string bundleId)
        {
            promotedGameImage.sprite = promoGame;
            promotedGameName = GameName.BundleIdToGameName(bundleId);
        }

        /// <summary>
        /// Reports the click with the game name before the base click handling runs.
        /// </summary>
        public override void TriggerClick()
        {
            OnGameClick.Dispatch(promotedGameName);
            base.TriggerClick();
        }

        public void SetToOrigin()
        {
            transform.position = OffScreenPosition;
        }
        
        /// <summary>
        /// Kills any earlier sequence first, so only one shake loop runs at a time.
        /// </summary>
        private void StartShake()
        {
            StopShake();
            shakeSeq = DOTween.Sequence();
            shakeSeq.Append(
                transform.DOShakeScale(shakeDuration, shakePower).SetDelay(delayBetweenShakes));
            // int.MaxValue loops makes the shake repeat until StopShake kills it.
            shakeSeq.SetLoops(int.MaxValue);
            shakeSeq.Play();
        }

        public void StopShake()
        {
            if (shakeSeq != null)
                shakeSeq.Kill();
        }
        
        /// <summary>
        /// Kills running tweens, jumps off screen, and resets the scale left over from an
        /// interrupted shake before moving in. The shake starts only after the slide completes.
        /// </summary>
        public void SlideIn()
        {
            transform.DOKill();
            SetToOrigin();

            transform.localScale = Vector3.one;
            transform.DOMove(OnScreenPosition, slideInDuration).SetEase(Ease.InOutQuart)
                .OnComplete(StartShake);
        }

        /// <summary>
        /// Slides out in half the slide-in time, for example 0.75 s for the default 1.5 s, then
        /// runs the optional callback.
        /// </summary>
        public void SlideOut(TweenCallback onComplete = null)
        {
            StopShake();
            transform.DOKill();
            transform.DOMove(OffScreenPosition, slideInDuration / 2).SetEase(Ease.OutCirc)
                .OnComplete(onComplete);
        }

        public override float Show(float delay = 0)
        {
            gameObject.SetActive(true);
            // Raises the show event with whatever game was last set.
            OnGameShow.Dispatch(promotedGameName);
            return 0;
        }
        
        public override float Hide(float delay = 0, bool shouldAnimate = true)
        {
            gameObject.SetActive(false);
            return 0;
        }

        public bool IsActive()
        {
            return gameObject.activeInHierarchy;
        }
    }
}
