using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.GameplayUI.Rater.Implementation
{
    /// <summary>
    /// The app's store ids that the bundle identifier does not give, such as the App Store id.
    /// </summary>
    [CreateAssetMenu(fileName = "AppIdentificationConfig.asset", menuName = "CalsaLio/Redirect/AppIdentificationConfig")]
    public class AppIdentificationConfig : AbstractConfig
    {
        [SerializeField]
        private string iOSAppId;

        public string IOSAppId => iOSAppId;
    }
}
