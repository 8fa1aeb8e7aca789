/*
 * Shows a floating combo value that grows with each pickup and then pays its points into the
 * ScoreController. Show scales the label in, and IncreaseCombo updates the text and punches it.
 * Hide counts the shown number down to zero while the label shrinks and rises. When that finishes,
 * it credits the full amount and destroys the label. Collect credits the points immediately with
 * no animation.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace H.Games.JetpackJump.Game
{
    internal class ComboLabel : MonoBehaviour
    {
        [SerializeField]
        private Text scoreText;

        [SerializeField]
        private float duration;

        private ScoreController scoreController;

        private void Awake()
        {
            scoreController = ScoreController.GetInstance();
        }

        public void Show()
        {
            transform.DOScale(Vector3.one, duration).SetEase(Ease.OutBack);
        }

        public void IncreaseCombo(int comboValue)
        {
            scoreText.text = $"+{comboValue}";
            // Passing true completes any running punch first, so quick pickups don't stack scale
            // tweens.
            scoreText.transform.DOKill(true);
            scoreText.transform.DOPunchScale(Vector3.one * 1.2f, .25f ,10,1);
        }

        public void Hide(int points)
        {
            var sequence = DOTween.Sequence();
            // The amount is copied before Countdown starts, so the value credited at the end is
            // the full combo and not the counted-down number.
            int scoredPoints = points;
            Countdown(points);
            sequence.Append(transform.DOScale(Vector3.zero, duration).SetEase(Ease.InBack));
            sequence.Join(transform.DOLocalMoveY(0.5f, duration).SetEase(Ease.InBack));
            // This calls the Destroy(int) overload below, which adds the score before destroying
            // the object.
            sequence.OnComplete(() => { Destroy(scoredPoints);});
        }

        private void Update()
        {
            // Polled every frame, so the number hides while the game is paused.
            scoreText.gameObject.SetActive(!GameController.IsGamePaused());
        }

        private void Countdown(int points) {
            // The tween drives a captured copy of points down to 0 over duration. This only
            // changes the displayed text, not the amount credited.
            DOTween.To(
                () => points,
                (x) => {
                points = x;
                },
                0,
                duration
              ).OnUpdate(() =>
              {
                  UpdateText(points);
              }
              );
           
        }

        private void UpdateText(int points) {
            scoreText.text = "+" + points;
        }

        public void Destroy(int scoredPoints)
        {
            scoreController.IncreaseScore(scoredPoints);
            Destroy(gameObject);
        }

        public void Collect(int scoredPoints) {
            scoreController.IncreaseScore(scoredPoints);
            Destroy(gameObject);
        }
    }
}
