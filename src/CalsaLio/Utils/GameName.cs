using UnityEngine;

namespace CalsaLio.Utils
{
    public static class GameName
    {
        /// <summary>
        /// This app's name, taken from its bundle id.
        /// </summary>
        public static string FromBundleID => BundleIdToGameName(Application.identifier);

        /// <summary>
        /// The last part of a bundle id, for example "com.studio.jetpack" gives "jetpack".
        /// </summary>
        public static string BundleIdToGameName(string bundleId)
        {
            return bundleId.Substring(bundleId.LastIndexOf('.') + 1);
        }
    }
}
