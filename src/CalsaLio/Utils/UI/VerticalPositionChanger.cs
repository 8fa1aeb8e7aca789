using strange.extensions.mediation.impl;
using UnityEngine;

namespace CalsaLio.Utils.UI
{
    /// <summary>
    /// Moves its object up from where it stood before the first move; an offset of 0 puts it back.
    /// </summary>
    public class VerticalPositionChanger : View
    {
        private Vector3? origin;

        public void SetOffset(float offset)
        {
            origin = origin ?? transform.localPosition;
            transform.localPosition = origin.Value + Vector3.up * offset;
        }
    }
}
