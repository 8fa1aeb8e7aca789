/*
 * Config asset holding ad provider settings and a serialized AppLovin SDK key. MoPub returns the
 * production MoPub settings, which InitAdsCommand passes to both ad services after cloning this
 * asset.
 */
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Ads.Implementation.Configs
{
    [CreateAssetMenu(fileName = "AdsConfig.asset", menuName = "CalsaLio/Ads/AdsConfig")]
    public class AdsConfig : AbstractConfig
    {
        [Header("MoPub Settings")]
        [SerializeField] private AdsProviderConfig moPubProduction;
        [SerializeField] private AdsProviderConfig moPubSandbox;
        [SerializeField] private AdsProviderConfig unity;
        [SerializeField] private string appLovinSDKKey;

        public AdsProviderConfig MoPub => moPubProduction;

        public string AppLovinSdkKey => appLovinSDKKey;
    }
}
