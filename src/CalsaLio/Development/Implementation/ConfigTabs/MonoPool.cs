using System.Collections.Generic;
using UnityEngine;

namespace CalsaLio.Development.Implementation.ConfigTabs
{
    /// <summary>
    /// Reuses instances of prefab under parent. Each instance handed out moves to the end of parent,
    /// so pools sharing a parent keep the order of the GetInstance calls.
    /// </summary>
    public class MonoPool<T> : MonoBehaviour where T : Component
    {
        [SerializeField] private T prefab;
        [SerializeField] private Transform parent;

        private readonly List<T> instances = new List<T>();
        private int usedCount;

        public T GetInstance()
        {
            if (usedCount == instances.Count)
            {
                instances.Add(Instantiate(prefab, parent));
            }

            var instance = instances[usedCount++];
            instance.gameObject.SetActive(true);
            instance.transform.SetSiblingIndex(parent.childCount - 1);
            return instance;
        }

        public void ReturnAllInstances()
        {
            foreach (var instance in instances)
            {
                instance.gameObject.SetActive(false);
            }

            usedCount = 0;
        }
    }
}
