/*
 * Exposes the running platform, read from Application.platform on each access.
 */
using UnityEngine;

namespace CalsaLio.Utils
{
    public static class ApplicationUtil
    {
        public static RuntimePlatform Platform => Application.platform;
    }
}
