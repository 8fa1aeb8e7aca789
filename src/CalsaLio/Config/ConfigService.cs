using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.Config
{
    /// <summary>
    /// Holds the config assets the app has, one per type, and when they were last fetched.
    /// </summary>
    [UsedImplicitly]
    public class ConfigService : IConfigService, ILastConfigFetchTime
    {
        [Inject] private OnConfigChangeSignal onConfigChange;

        private readonly Dictionary<Type, AbstractConfig> configs = new Dictionary<Type, AbstractConfig>();

        public string Value { get; private set; }

        public T GetConfig<T>() where T : AbstractConfig
        {
            return configs.TryGetValue(typeof(T), out var config) ? (T) config : null;
        }

        /// <summary>
        /// Loads every config asset through Resources and validates it.
        /// </summary>
        public void Init()
        {
            foreach (var config in Resources.FindObjectsOfTypeAll<AbstractConfig>())
            {
                if (configs.ContainsKey(config.GetType()))
                {
                    continue;
                }

                config.ValidateConfig();
                config.OnChanged += OnConfigChanged;
                configs.Add(config.GetType(), config);
            }

            Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void OnConfigChanged(AbstractConfig config)
        {
            onConfigChange.Dispatch();
        }
    }
}
