using System.Collections.Generic;
using UnityEngine.Events;

namespace CalsaLio.Development.API.Models
{
    public interface IDevCustomActionsModel
    {
        /// <summary>
        /// Actions in the order they were added, listed by the dev panel.
        /// </summary>
        IEnumerable<KeyValuePair<string, UnityAction>> CustomActions { get; }
        event UnityAction<string, UnityAction> OnCustomActionAdded;
        void AddCustomAction(string name, UnityAction action);
    }
}
