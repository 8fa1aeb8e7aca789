/*
 * One key/value point of an ExtendedFloatRange interpolation table.
 */
using UnityEngine;

namespace H.Games.JetpackJump.Data
{
    [System.Serializable]
    public class TwoFloatDigits
    {
        public float key;
        public float value;
    }
}
