/*
 * Base for dev action commands: Execute only calls AddCommand, where subclasses register named
 * callbacks in the cross-context custom actions model.
 */
using CalsaLio.Development.API.Models;
using CalsaLio.Strange;
using UnityEngine.Events;

namespace CalsaLio.Development.Implementation.Commands
{
    public abstract class DevActionCommand : HCommand
    {
        [Inject] protected IDevCustomActionsModel customActionsModel;

        public override void Execute()
        {
            AddCommand();
        }

        protected abstract void AddCommand();

        protected void AddCustomAction(string name, UnityAction action)
        {
            customActionsModel.AddCustomAction(name, action);
        }
    }
}
