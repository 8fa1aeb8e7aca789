/*
 * Scriptable-object config with launch settings; enabledGDPR decides whether the loader opens the
 * consent scene first.
 */
using CalsaLio.Config;
using CalsaLio.Configuration;
using CalsaLio.Database.API;
using CalsaLio.Utils;
using UnityEngine;

namespace CalsaLio.Loader
{
    [CreateAssetMenu(fileName = "LaunchDataConfig.asset", menuName = "CalsaLio/AppSetup/LaunchDataConfig")]
    public class LaunchDataConfig : AbstractConfig
    {
        public bool enabledGDPR;
    }
}
