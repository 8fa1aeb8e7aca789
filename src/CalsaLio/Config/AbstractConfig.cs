using UnityEngine;
using UnityEngine.Events;

namespace CalsaLio.Config
{
    /// <summary>
    /// Base of every config asset; the config service serves one of each type.
    /// </summary>
    public abstract class AbstractConfig : ScriptableObject
    {
        public event UnityAction<AbstractConfig> OnChanged;

        public string ConfigID => GetType().Name;

        /// <summary>
        /// Called once the config is loaded; overrides log what is wrong.
        /// </summary>
        public virtual void ValidateConfig() { }

        /// <summary>
        /// Unity calls this when a value of the asset is changed.
        /// </summary>
        protected virtual void OnValidate()
        {
            OnChanged?.Invoke(this);
        }
    }
}
