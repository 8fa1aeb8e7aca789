/*
 * Keeps, for each prefab, the copies spawned under this singleton's object, and hands out an
 * inactive copy, reactivated, before it makes a new one. A copy goes back to the pool when
 * something deactivates it. A reused copy keeps the position and state it had when it was
 * deactivated. Copies destroyed elsewhere stay in the list, but they compare equal to null and are
 * skipped.
 */
using System.Collections.Generic;
using H.Games.JetpackJump.Scripts.Utils;
using UnityEngine;

namespace H.Games.JetpackJump.Scripts.Pool
{
    /// <summary>
    /// Spawns copies of a prefab under this object and reuses a copy once it is inactive again.
    /// </summary>
    public class ObjectPool : Singleton<ObjectPool>
    {
        private readonly Dictionary<GameObject, List<GameObject>> copies = new Dictionary<GameObject, List<GameObject>>();

        public T Spawn<T>(GameObject prefab) where T : Component
        {
            if (!copies.TryGetValue(prefab, out List<GameObject> list))
            {
                list = new List<GameObject>();
                copies.Add(prefab, list);
            }

            GameObject copy = list.Find(item => item != null && !item.activeSelf);
            if (copy == null)
            {
                copy = Instantiate(prefab, transform);
                list.Add(copy);
            }
            else
            {
                copy.SetActive(true);
            }

            // Gives null when the copy has no component of type T.
            return copy.GetComponent<T>();
        }
    }
}
