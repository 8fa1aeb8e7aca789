using System;
using UnityEngine;

namespace CalsaLio.Utils
{
    /// <summary>
    /// A colour that can be left unset in the inspector.
    /// </summary>
    [Serializable]
    public struct NullableColor
    {
        [SerializeField] private bool hasColor;
        [SerializeField] private UnityEngine.Color color;

        public UnityEngine.Color? Color => hasColor ? color : (UnityEngine.Color?) null;
    }
}
