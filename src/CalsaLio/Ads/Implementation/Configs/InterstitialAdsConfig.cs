using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Ads.Implementation.Configs
{
    /// <summary>
    /// Which interstitials show, and how much time and how many deaths and levels must pass since
    /// the last interstitial and the last rewarded ad before the next one.
    /// </summary>
    [CreateAssetMenu(fileName = "InterstitialAdsConfig.asset", menuName = "CalsaLio/Ads/InterstitialAdsConfig")]
    public class InterstitialAdsConfig : AbstractConfig
    {
        [SerializeField] private bool isDeathAdEnabled;
        [SerializeField] private bool isRestartAdEnabled;
        [SerializeField] private float timeAfterInterstitial;
        [SerializeField] private float timeAfterRewarded;
        [SerializeField] private int deathsAfterInterstitial;
        [SerializeField] private int deathsAfterRewarded;

        public bool IsDeathAdEnabled => isDeathAdEnabled;
        public bool IsRestartAdEnabled => isRestartAdEnabled;
        public float TimeAfterInterstitial => timeAfterInterstitial;
        public float TimeAfterRewarded => timeAfterRewarded;
        public int DeathsAfterInterstitial => deathsAfterInterstitial;
        public int DeathsAfterRewarded => deathsAfterRewarded;
    }
}
