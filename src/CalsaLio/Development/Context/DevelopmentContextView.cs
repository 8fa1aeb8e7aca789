/*
 * Holds the dev tool prefab spawners and settings that DevelopmentContext injects. In players that
 * are neither debug builds nor the Editor, it destroys its own game object before base.Awake runs.
 */
using System;
using CalsaLio.Development.Implementation.Activator;
using CalsaLio.Development.Implementation.ConfigTabs;
using CalsaLio.Development.Implementation.DevButtons;
using CalsaLio.Development.Implementation.FPS;
using CalsaLio.Strange;
using CalsaLio.Utils;
using UnityEngine;

namespace CalsaLio.Development.Context
{
    public class DevelopmentContextView : HContextView<DevelopmentContext>
    {
        [SerializeField] private DevPanelActivatorSpawner devPanelActivatorSpawner;
        [SerializeField] private DevButtonsSpawner devButtonsSpawner;
        [SerializeField] private FPSCounterTextSpawner fpsTextSpawner;
        [SerializeField] private ConfigsWindowSpawner configsWindowSpawner;

        /// <summary>
        /// Amount the Add soft currency dev action grants on each use; 1000 unless changed in the
        /// Inspector.
        /// </summary>
        [SerializeField] private int softCurrencyValue = 1000;

        /// <summary>
        /// These properties rely on each PrefabSpawner converting implicitly to the component it
        /// spawns.
        /// </summary>
        public DevButtons DevButtons => devButtonsSpawner;
        public FPSCounterText FPS => fpsTextSpawner;
        public ConfigsWindow ConfigsWindow => configsWindowSpawner;
        public int SoftCurrencyValue => softCurrencyValue;

        public void SpawnActivator()
        {
            devPanelActivatorSpawner.Init();
        }

        protected override void Awake()
        {
            // Returning before base.Awake stops the context setup from running while the object is
            // being destroyed.
            if (!UnityEngine.Debug.isDebugBuild && !Application.isEditor)
            {
                Destroy(gameObject);
                return;
            }

            base.Awake();
        }

        [Serializable]
        private class DevButtonsSpawner : PrefabSpawner<DevButtons> { }

        [Serializable]
        private class DevPanelActivatorSpawner : PrefabSpawner<DevPanelActivator> { }

        [Serializable]
        private class FPSCounterTextSpawner : PrefabSpawner<FPSCounterText> { }

        [Serializable]
        private class ConfigsWindowSpawner : PrefabSpawner<ConfigsWindow> { }
    }
}
