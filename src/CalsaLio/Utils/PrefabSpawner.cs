using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace CalsaLio.Utils
{
    /// <summary>
    /// Serializable prefab holder. Init spawns one instance under the parent; reading the spawner
    /// as T spawns it first if needed.
    /// </summary>
    [Serializable]
    public class PrefabSpawner<T> where T : Component
    {
        [SerializeField] private T prefab;
        [SerializeField] private Transform parent;

        private T instance;

        public void Init()
        {
            if (instance == null)
            {
                instance = Object.Instantiate(prefab, parent);
            }
        }

        public static implicit operator T(PrefabSpawner<T> spawner)
        {
            spawner.Init();
            return spawner.instance;
        }
    }
}
