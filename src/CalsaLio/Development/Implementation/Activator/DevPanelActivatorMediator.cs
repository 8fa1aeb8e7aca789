/*
 * Opens the dev buttons panel after a burst of taps on the activator. Click times go into a ring
 * buffer sized to ClicksCount, and after each click the spread between the smallest and largest
 * stored time is checked against ClicksDelays. The buffer is cleared on activation and on every
 * scene load.
 */
using CalsaLio.Development.API;
using CalsaLio.Development.Implementation.DevButtons;
using CalsaLio.Strange;
using UnityEngine.SceneManagement;
using System.Linq;

namespace CalsaLio.Development.Implementation.Activator
{
    public class DevPanelActivatorMediator : HMediator<DevPanelActivator>
    {
        [Inject] private IDevButtons devButtons;

        private float[] clickTimes;
        private int currentClickIndex;

        public override void OnRegister()
        {
            clickTimes = new float[View.ClicksCount];
            ResetClicks();

            SceneManager.sceneLoaded += ResetOnSceneLoad;
            View.OnClick += OnClick;
        }

        /// <summary>
        /// timeSinceLevelLoad restarts with each scene, so times from the previous scene would not
        /// compare with new ones.
        /// </summary>
        private void ResetOnSceneLoad(Scene scene, LoadSceneMode mode)
        {
            ResetClicks();
        }

        private void ResetClicks()
        {
            currentClickIndex = 0;
			
            for (int i = 0; i < clickTimes.Length; i++)
            {
                // float.MinValue marks empty slots: any real time minus it far exceeds
                // ClicksDelays, so activation needs ClicksCount recorded clicks.
                clickTimes[i] = float.MinValue;
            }
        }

        private void OnClick()
        {
            if (devButtons.IsActive)
            {
                return;
            }

			var currentTime = UnityEngine.Time.timeSinceLevelLoad;
            clickTimes[currentClickIndex] = currentTime;
            currentClickIndex = (currentClickIndex + 1) % clickTimes.Length;

            if (ShouldActivate())
            {
                devButtons.Show();
                ResetClicks();
            }
        }

        /// <summary>
        /// Example with 5 clicks and 2 seconds: times 1.0, 1.4, 1.8, 2.3 and 2.9 span 1.9, so the
        /// panel opens.
        /// </summary>
        private bool ShouldActivate()
        {
            float min = Enumerable.Min(clickTimes);
            float max = Enumerable.Max(clickTimes);
            return max - min <= View.ClicksDelays;
        }

        public override void OnRemove()
        {
            SceneManager.sceneLoaded -= ResetOnSceneLoad;

            if (View != null)
            {
                View.OnClick -= OnClick;
            }
        }
    }
}
