using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Utils.UI
{
    /// <summary>
    /// A button that opens its url when clicked.
    /// </summary>
    public class UrlButton : HButton
    {
        [SerializeField] protected string url;

        public override void TriggerClick()
        {
            Application.OpenURL(url);
            base.TriggerClick();
        }
    }
}
