using System.Collections;
using CalsaLio.Back;
using CalsaLio.Utils;
using CalsaLio.Utils.Extensions;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.Events;

namespace CalsaLio.Windows
{
    /// <summary>
    /// A window or popup made by WindowFactory. While shown it holds a back handler, newest on
    /// top, so the back key hides the last one shown. Hiding destroys it. OnWindowStart is raised
    /// from Start, after the constructor has filled it.
    /// </summary>
    public class Window : View
    {
        private static int lastBackPriority;

        public event UnityAction OnWindowShow;
        public event UnityAction OnWindowStart;
        public event UnityAction OnWindowHide;

        private BackHandler backHandler;
        private bool isHidden;

        protected override void Start()
        {
            base.Start();
            OnWindowStart.Dispatch();
        }

        /// <summary>
        /// With a delay the window stays hidden until then.
        /// </summary>
        public void Show(float delay = 0)
        {
            if (delay > 0)
            {
                gameObject.SetActive(false);
                CoroutineManager.StartCoroutine(ShowAfter(delay));
                return;
            }

            gameObject.SetActive(true);
            if (backHandler == null)
            {
                backHandler = new BackHandler(Hide, ++lastBackPriority);
                BackManager.RegisterHandler(backHandler);
            }
            OnShow();
        }

        public void Hide()
        {
            if (isHidden)
            {
                return;
            }

            isHidden = true;
            BackManager.RemoveHandler(backHandler);
            OnWindowHide.Dispatch();
            Destroy(gameObject);
        }

        protected virtual void OnShow()
        {
            OnWindowShow.Dispatch();
        }

        private IEnumerator ShowAfter(float delay)
        {
            yield return new WaitForSeconds(delay);
            if (!isHidden)
            {
                Show();
            }
        }
    }
}
