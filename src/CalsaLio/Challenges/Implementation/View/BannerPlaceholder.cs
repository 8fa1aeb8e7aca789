/*
 * Reserves layout space for a banner ad by setting a layout element's minimum height; hiding sets
 * it to 0.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.Challenges.Implementation.View {
    public class BannerPlaceholder : strange.extensions.mediation.impl.View {
        [SerializeField] private LayoutElement layoutElement;

        public void Show(float height) {
            SetHeight(height);
        }

        public void Hide() {
            SetHeight(0);
        }

        private void SetHeight(float height) {
            layoutElement.minHeight = height;
        }
    }
}
