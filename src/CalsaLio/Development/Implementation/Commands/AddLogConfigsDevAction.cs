/*
 * Dev action that collects the loaded AbstractConfig objects, fills the configs window with them
 * and the last fetch time, logs each one as indented JSON, and then opens the window.
 */
using System.Linq;
using CalsaLio.Config;
using CalsaLio.Development.Implementation.ConfigTabs;
using UnityEngine;

namespace CalsaLio.Development.Implementation.Commands
{
    public class AddLogConfigsDevAction : DevActionCommand
    {
        [Inject] private ConfigsWindow configsWindow;
        [Inject] private ILastConfigFetchTime lastConfigFetchTime;

        protected override void AddCommand()
        {
            AddCustomAction("Log configs", LogConfigs);
        }

        private void LogConfigs()
        {
            // FindObjectsOfTypeAll also returns loaded assets, not only scene objects; sorting by
            // ConfigID keeps the window order stable.
            var configs = Resources.FindObjectsOfTypeAll<AbstractConfig>()
                .OrderBy(x => x.ConfigID)
                .ToArray();
            configsWindow.PopulateConfigs(configs);

            configsWindow.SetLastFetch(lastConfigFetchTime.Value);

            foreach (var config in configs)
            {
                Debug.Log($"{config.name}: {JsonUtility.ToJson(config, true)}\n\n");
            }

			configsWindow.Show();
        }
    }
}
