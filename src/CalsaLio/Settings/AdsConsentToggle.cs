using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.Settings
{
    /// <summary>
    /// The settings window's toggle of the personalised ads consent.
    /// </summary>
    [RequireComponent(typeof(Toggle))]
    public class AdsConsentToggle : View
    {
    }
}
