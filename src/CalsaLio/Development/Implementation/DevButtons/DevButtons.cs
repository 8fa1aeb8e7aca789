/*
 * Dev panel view that shows and hides itself by toggling its own game object and creates a titled
 * button for each action it is given.
 */
using CalsaLio.Development.API;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace CalsaLio.Development.Implementation.DevButtons
{
    /// <summary>
    /// The dev panel: one DevButton per custom action under buttonsParent. The close button hides it.
    /// </summary>
    public class DevButtons : View, IDevButtons
    {
        [SerializeField] private DevButton buttonPrefab;
        [SerializeField] private Transform buttonsParent;
        [SerializeField] private Button closeButton;

        public bool IsActive => gameObject.activeSelf;

        protected override void Awake()
        {
            // Hiding deactivates the whole panel object, so IsActive reads false until Show is
            // called again.
            closeButton.onClick.AddListener(Hide);
            base.Awake();
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        private void Hide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Each call instantiates a new button with no pooling or duplicate check, so adding the
        /// same action twice shows two buttons; its signature matches OnCustomActionAdded, so the
        /// mediator subscribes it directly.
        /// </summary>
        public void AddButton(string title, UnityAction action)
        {
            Instantiate(buttonPrefab, buttonsParent).Setup(title, action);
        }
    }
}
