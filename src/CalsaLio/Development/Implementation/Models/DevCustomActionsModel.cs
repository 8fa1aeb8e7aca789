/*
 * Stores named dev actions in insertion order and raises an event for each new one, so views can
 * list the existing actions and append later ones.
 */
using System.Collections.Generic;
using CalsaLio.Development.API.Models;
using JetBrains.Annotations;
using UnityEngine.Events;

namespace CalsaLio.Development.Implementation.Models
{
    [UsedImplicitly]
    public class DevCustomActionsModel : IDevCustomActionsModel
    {
        private readonly List<KeyValuePair<string, UnityAction>> customActions = new List<KeyValuePair<string, UnityAction>>();

        public IEnumerable<KeyValuePair<string, UnityAction>> CustomActions => customActions;
        public event UnityAction<string, UnityAction> OnCustomActionAdded;

        public void AddCustomAction(string name, UnityAction action)
        {
            // Names may repeat; each call adds a separate entry and fires the event once.
            customActions.Add(new KeyValuePair<string, UnityAction>(name, action));
            OnCustomActionAdded?.Invoke(name, action);
        }
    }
}
