using UnityEngine.UI;

namespace CalsaLio.Strange
{
    /// <summary>
    /// Gets each change of the Toggle on its view's object in OnClick, with the new state.
    /// </summary>
    public class HToggleMediator<TToggle> : HMediator<TToggle> where TToggle : strange.extensions.mediation.impl.View
    {
        public override void OnRegister()
        {
            View.GetComponent<Toggle>().onValueChanged.AddListener(OnClick);
        }

        protected virtual void OnClick(bool value) { }
    }
}
