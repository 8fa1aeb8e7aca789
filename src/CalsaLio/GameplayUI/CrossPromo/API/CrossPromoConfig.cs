/*
 * Cross-promotion settings: an on/off switch, the list of games to promote, and how many gameplays
 * must pass before the promo may show. For each game, CrossPromoGame builds a tracking store link
 * for the current platform and loads its icon from a remote URL. It raises OnLoaded once the icon
 * arrives, and it counts as ready only when both the link and the icon exist.
 */
using System.Collections.Generic;
using CalsaLio.Config;
using CalsaLio.Utils;
using CalsaLio.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;

namespace CalsaLio.GameplayUI.CrossPromo.API
{
    [CreateAssetMenu(fileName = "CrossPromoConfig", menuName = "CalsaLio/Redirect/CrossPromoConfig")]
    public class CrossPromoConfig : AbstractConfig
    {
        [SerializeField]
        private bool isEnabled;
        public bool IsEnabled => isEnabled;

        [SerializeField]
        private List<CrossPromoGame> games = new List<CrossPromoGame>();
        /// <summary>
        /// The live list is returned, so callers see its current order and contents.
        /// </summary>
        public List<CrossPromoGame> Games => games;

        [SerializeField]
        private int gameplaysToSkip;
        public int GameplaysToSkip => gameplaysToSkip;
    }

    [System.Serializable]
    public class CrossPromoGame
    {
        private const string APPSFLYER_PROMO_LINK_TEMPLATE = "https://app.appsflyer.com/{0}?pid=Dorrania_{1}";

        [SerializeField]
        private string bundleId;
        public string BundleId => bundleId;

        [SerializeField]
        private string iOSAppID;

        [SerializeField]
        private string iconUrl;

        public Sprite IconSprite { get; private set; }

        public event UnityAction<CrossPromoGame> OnLoaded;
        
        /// <summary>
        /// Rebuilt on each access from the current platform and the stored IDs.
        /// </summary>
        public string PromotedUrl => GetStoreUrl();
        
        /// <summary>
        /// Needs a store link for this platform and a loaded icon.
        /// </summary>
        public bool IsReady()
        {
            return PromotedUrl.IsNotEmpty()
                   && IconSprite != null;
        }
        
        /// <summary>
        /// Nothing is requested when this platform has no store ID or no icon URL is set, so
        /// OnLoaded never fires for such games.
        /// </summary>
        public void LoadSpritesForPromoGame()
        {
            if (PromotedUrl.IsNullOrEmpty()
                || iconUrl.IsNullOrEmpty())
                return;

            ImageCache.Load(iconUrl, PromoIconLoaded, null);
        }
        
        private void PromoIconLoaded(Sprite sprite)
        {
            IconSprite = sprite;
            OnLoaded.Dispatch(this);
        }
        
        private string GetStoreUrl()
        {
            string storeId = GetCurrentPlatformStoreId();
            
            // The template takes the store ID first and this app's game name second. With no store
            // ID, the result is an empty string.
            return storeId.IsNotEmpty() ? 
                string.Format(APPSFLYER_PROMO_LINK_TEMPLATE, storeId, GameName.FromBundleID)
                : string.Empty;
        }

        /// <summary>
        /// Android uses the bundle ID and iPhone uses the iOS app ID. Any other platform gets an
        /// empty ID, so it gets no link.
        /// </summary>
        private string GetCurrentPlatformStoreId()
        {
            string storeId = string.Empty;
            
            if (ApplicationUtil.Platform == RuntimePlatform.Android)
            {
                storeId = bundleId;
            }
            else if (ApplicationUtil.Platform == RuntimePlatform.IPhonePlayer)
            {
                storeId = GetIOSAppID();
            }
            return storeId;
        }
        
        private string GetIOSAppID()
        {
            if (iOSAppID.IsNullOrEmpty())
                return string.Empty;
            
            // Normalizes the ID to carry the "id" prefix. For example, "12345" becomes "id12345",
            // and "id12345" is kept as is.
            if (iOSAppID.StartsWith("id"))
                return iOSAppID;

            return "id" + iOSAppID;
        }
    }
}
