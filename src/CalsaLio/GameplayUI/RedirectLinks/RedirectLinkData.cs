/*
 * Serializable description of one redirect link, holding separate Android and iOS URLs plus an
 * icon, a type and an optional background color.
 */
using CalsaLio.Utils;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.GameplayUI.RedirectLinks
{
    [System.Serializable]
    public struct RedirectLinkData
    {
        [SerializeField]
        private RedirectLinkType type;

        [SerializeField]
        private NullableColor customBackgroundColor;

        [SerializeField]
        private string androidUrl;

        [SerializeField]
        private string iOSUrl;

        [SerializeField]
        private Sprite icon;

        public RedirectLinkType Type => type;

        public NullableColor CustomBackgroundColor => customBackgroundColor;

        public string Url
        {
            get
            {
                // Chooses the URL by runtime platform; any platform other than Android and iPhone
                // gets an empty string.
                switch (ApplicationUtil.Platform)
                {
                    case RuntimePlatform.Android:
                        return androidUrl;
                    case RuntimePlatform.IPhonePlayer:
                        return iOSUrl;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Entries with no URL for the current platform are unavailable, and RedirectLinksMediator
        /// skips them.
        /// </summary>
        public bool IsAvailable => !string.IsNullOrEmpty(Url);

        public Sprite Icon => icon;
    }
}
