using System.Collections;
using System.Linq;
using UnityEngine;

namespace CalsaLio.Loader
{
    /// <summary>
    /// Fetches the launch settings; here they are the LaunchDataConfig asset the app holds.
    /// </summary>
    public class WebLaunchDataLoader
    {
        public LaunchDataConfig launchDataConfig;

        public IEnumerator Load()
        {
            launchDataConfig = Resources.FindObjectsOfTypeAll<LaunchDataConfig>().First();
            yield break;
        }
    }
}
