/*
 * A config asset that holds a master switch for banners and one flag for each game phase. Each
 * flag says whether a banner belongs in that phase.
 */
using System;
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Ads.Implementation.Configs
{
    /// <summary>
    /// Whether banners are on, and in which game phases they show.
    /// </summary>
    [CreateAssetMenu(fileName = "BannerAdConfig.asset", menuName = "CalsaLio/Ads/BannerAdConfig")]
    public class BannerAdConfig : AbstractConfig
    {
        /// <summary>
        /// Marked Serializable so that Unity saves it inline inside the asset, and every flag
        /// starts out false.
        /// </summary>
        [Serializable]
        public class BannerPlaces
        {
            public bool startPhase;
            public bool gameplayPhase;
            public bool pausePhase;
            public bool continueButtonPhase;
            public bool resultPhase;
        }

        [SerializeField] private bool isEnabled;
        /// <summary>
        /// The field is initialized so that a freshly created asset already has a BannerPlaces to
        /// edit.
        /// </summary>
        [SerializeField] private BannerPlaces places = new BannerPlaces();

        public bool Enabled => isEnabled;
        public BannerPlaces Places => places;
    }
}
