using UnityEngine;

namespace CalsaLio.Utils
{
    public static class HInput
    {
        /// <summary>
        /// True in the frame a touch or the primary mouse button goes down.
        /// </summary>
        public static bool IsInputDown()
        {
            return Input.GetMouseButtonDown(0);
        }
    }
}
