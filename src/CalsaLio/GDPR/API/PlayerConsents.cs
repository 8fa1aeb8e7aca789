using UnityEngine;

namespace CalsaLio.GDPR.API
{
    /// <summary>
    /// The player's GDPR and ads consents, kept in PlayerPrefs.
    /// </summary>
    public static class PlayerConsents
    {
        private const string GDPR_KEY = "CalsaLio.GDPR.consent";
        private const string ADS_KEY = "CalsaLio.GDPR.adsConsent";

        public static void SetGDPRConsent()
        {
            PlayerPrefs.SetInt(GDPR_KEY, 1);
        }

        /// <summary>
        /// True once the player has answered, whatever the answer.
        /// </summary>
        public static bool HasAdsConsent()
        {
            return PlayerPrefs.HasKey(ADS_KEY);
        }

        public static bool GetAdsConsent()
        {
            return PlayerPrefs.GetInt(ADS_KEY) == 1;
        }

        public static void SetAdsConsent(bool isGiven)
        {
            PlayerPrefs.SetInt(ADS_KEY, isGiven ? 1 : 0);
        }
    }
}
