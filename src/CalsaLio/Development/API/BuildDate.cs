/*
 * Reads the build date string from a Resources asset named BuildDate, returning an empty string
 * when the asset is absent.
 */
using UnityEngine;

namespace CalsaLio.Development.API
{
    public class BuildDate : ScriptableObject
    {
        public string buildDate;
		
        public static string TryGetBuildDate()
        {
            var resource = Resources.Load<BuildDate>("BuildDate");
            if (resource != null)
            {
                var date = resource.buildDate;
                // Unloaded once the string is copied out, so the asset does not stay in memory.
                Resources.UnloadAsset(resource);
                return date;
            }

            return string.Empty;
        }
    }
}
