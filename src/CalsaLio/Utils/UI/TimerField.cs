using System;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.Utils.UI
{
    /// <summary>
    /// Shows a time span on the Text beside it, as "mm:ss", or "h:mm:ss" from an hour up.
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class TimerField : MonoBehaviour
    {
        public void SetTime(TimeSpan time)
        {
            GetComponent<Text>().text = time.ToString(time.TotalHours >= 1 ? @"h\:mm\:ss" : @"mm\:ss");
        }
    }
}
