/*
 * Flips its own game object's active state on each ToggleActive call.
 */
using strange.extensions.mediation.impl;

namespace CalsaLio.GameplayUI.TopBar
{
    public class TopBarView : View
    {
        public void ToggleActive()
        {
            gameObject.SetActive(!gameObject.activeSelf);
        }
    }
}
