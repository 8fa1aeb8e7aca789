/*
 * URL button configured from one RedirectLinkData entry: Prepare copies its type, platform URL and
 * icon, and tints the required Image only when a custom background color is set.
 */
using CalsaLio.Utils.UI;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.GameplayUI.RedirectLinks
{
    [RequireComponent(typeof(Image))]
    public class RedirectLinkButton : UrlButton
    {
        [SerializeField]
        private Image iconImage;

        private RedirectLinkType type;

        public RedirectLinkType Type
        {
            get => type;
            private set => type = value;
        }

        public void Prepare(RedirectLinkData data)
        {
            Type = data.Type;
            // url is inherited from UrlButton; data.Url has already resolved the current
            // platform's address.
            url = data.Url;
            iconImage.sprite = data.Icon;
            
            var nullableColor = data.CustomBackgroundColor.Color;
            if (nullableColor.HasValue)
            {
                var image = GetComponent<Image>();
                image.color = nullableColor.Value;
            }
        }
    }
}
