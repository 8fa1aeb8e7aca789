/*
 * Pairs a prefab with the distance Pool requires before offering it.
 */
using UnityEngine;

namespace H.Games.JetpackJump.Data
{
    [System.Serializable]
    public class PoolData
    {
        public GameObject gameObject;
        public int distance;
    }
}
