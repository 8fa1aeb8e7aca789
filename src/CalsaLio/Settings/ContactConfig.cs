using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Settings
{
    /// <summary>
    /// Where the contact button of the settings window sends the player.
    /// </summary>
    [CreateAssetMenu(fileName = "ContactConfig.asset", menuName = "CalsaLio/Settings/ContactConfig")]
    public class ContactConfig : AbstractConfig
    {
        [SerializeField]
        private string supportEmail;

        public string SupportEmail => supportEmail;
    }
}
