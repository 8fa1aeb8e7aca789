/*
 * Editor-created config asset with read-only settings for the continue ad button: a visible time,
 * a delay before the skip button, a minimum gameplay time and an on/off switch. Their defaults are
 * 5, 2, 15 and enabled.
 */
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Ads.API.Data
{
    [CreateAssetMenu(fileName = "ContinueAdConfig", menuName = "CalsaLio/Ads/ContinueAdConfig")]
    public class ContinueAdConfig : AbstractConfig
    {
        [SerializeField] private float buttonVisibleTime = 5;
        [SerializeField] private float timeBeforeSkipButtonShow = 2;
        [SerializeField] private float buttonMinGameplayTime = 15;
        [SerializeField] private bool isAdEnabled = true;

        public float ButtonVisibleTime => buttonVisibleTime;

        public float TimeBeforeSkipButtonShow => timeBeforeSkipButtonShow;

        public float ButtonMinGameplayTime => buttonMinGameplayTime;

        public bool IsAdEnabled => isAdEnabled;
    }
}
