/*
 * Fills the dev panel with every custom action already in the model, then subscribes so later
 * actions append buttons; removing the view unsubscribes.
 */
using CalsaLio.Development.API.Models;
using CalsaLio.Strange;

namespace CalsaLio.Development.Implementation.DevButtons
{
    public class DevButtonsMediator : HMediator<DevButtons>
    {
        [Inject] private IDevCustomActionsModel customActionsModel;

        public override void OnRegister()
        {
            foreach (var customAction in customActionsModel.CustomActions)
            {
                View.AddButton(customAction.Key, customAction.Value);
            }

            // Subscribing after the loop means an action added before registration gets one
            // button, not two.
            customActionsModel.OnCustomActionAdded += View.AddButton;
        }

        public override void OnRemove()
        {
            customActionsModel.OnCustomActionAdded -= View.AddButton;
        }
    }
}
