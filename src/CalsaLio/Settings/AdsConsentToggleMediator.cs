using CalsaLio.GDPR.API;
using CalsaLio.Strange;
using UnityEngine.UI;

namespace CalsaLio.Settings
{
    /// <summary>
    /// Shows the stored ads consent on the toggle and stores each change.
    /// </summary>
    public class AdsConsentToggleMediator : HToggleMediator<AdsConsentToggle>
    {
        public override void OnRegister()
        {
            // Set before listening, so showing the stored value is not taken as a change.
            View.GetComponent<Toggle>().isOn = PlayerConsents.GetAdsConsent();
            base.OnRegister();
        }

        protected override void OnClick(bool value)
        {
            PlayerConsents.SetAdsConsent(value);
        }
    }
}
