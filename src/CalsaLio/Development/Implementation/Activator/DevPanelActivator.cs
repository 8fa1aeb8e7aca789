/*
 * Clickable view that raises OnClick on every pointer click and exposes how many clicks, within
 * how many seconds, open the dev panel; DevPanelActivatorMediator does the counting.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace CalsaLio.Development.Implementation.Activator
{
    public class DevPanelActivator : strange.extensions.mediation.impl.View, IPointerClickHandler
    {
        [SerializeField] private int clicksCount = 5;
        [SerializeField] private float clicksDelays = 2;

        public event UnityAction OnClick = () => { };

        public int ClicksCount => clicksCount;
        public float ClicksDelays => clicksDelays;

        void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
        {
            OnClick();
        }
    }
}
