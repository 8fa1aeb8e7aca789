using DG.Tweening;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace CalsaLio.Strange
{
    /// <summary>
    /// A button view: a click on its Button triggers it. Show and Hide scale it in and out on
    /// unscaled time and return the time that takes.
    /// </summary>
    [RequireComponent(typeof(Button))]
    public class HButton : View
    {
        private const float ANIMATION_TIME = 0.2f;

        private Vector3 shownScale;

        public event UnityAction OnClick;
        public event UnityAction OnShow;

        protected override void Awake()
        {
            shownScale = transform.localScale;
            GetComponent<Button>().onClick.AddListener(TriggerClick);
            base.Awake();
        }

        public virtual void TriggerClick()
        {
            OnClick?.Invoke();
        }

        public virtual float Show(float delay = 0)
        {
            transform.DOKill();
            if (!gameObject.activeSelf)
            {
                transform.localScale = Vector3.zero;
                gameObject.SetActive(true);
            }

            transform.DOScale(shownScale, ANIMATION_TIME).SetDelay(delay).SetUpdate(true);
            OnShow?.Invoke();
            return delay + ANIMATION_TIME;
        }

        public virtual float Hide(float delay = 0, bool shouldAnimate = true)
        {
            transform.DOKill();
            if (!shouldAnimate || !gameObject.activeInHierarchy)
            {
                gameObject.SetActive(false);
                return 0;
            }

            transform.DOScale(Vector3.zero, ANIMATION_TIME).SetDelay(delay).SetUpdate(true)
                .OnComplete(() => gameObject.SetActive(false));
            return delay + ANIMATION_TIME;
        }

        /// <summary>
        /// Hides at once when shouldAnimate is false.
        /// </summary>
        public float Hide(bool shouldAnimate)
        {
            return Hide(0, shouldAnimate);
        }
    }
}
