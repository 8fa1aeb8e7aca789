/*
 * Holds remove-ads settings in an asset created from the Unity Create menu, keeping
 * Inspector-edited private fields behind read-only properties.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Ads.Configs
{
    [CreateAssetMenu(fileName = "RemoveAdsConfig.asset", menuName = "CalsaLio/Ads/RemoveAdsConfig")]
    public class RemoveAdsConfig : AbstractConfig
    {
        [SerializeField] private bool isButtonEnabled;
        [SerializeField] private bool includeRewardedAds;
        [SerializeField] private RemoveAdsButtonColors buttonColors;
        /// <summary>
        /// The default of 10 applies only to newly created assets, since serialized asset values
        /// override it.
        /// </summary>
        [SerializeField] private float blockingAnimationTimeout = 10;
        
        public bool IsButtonEnabled => isButtonEnabled;
        public bool IncludeRewardedAds => includeRewardedAds;
        public float BlockingAnimationTimeout => blockingAnimationTimeout;
        public RemoveAdsButtonColors ButtonColors => buttonColors;
    }
}
