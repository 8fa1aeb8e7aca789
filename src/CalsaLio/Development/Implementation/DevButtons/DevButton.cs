/*
 * Dev panel button that shows a title and runs its action on click, marking the title when the
 * action fails its IsValid check.
 */
using CalsaLio.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace CalsaLio.Development.Implementation.DevButtons
{
    public class DevButton : MonoBehaviour
    {
        [SerializeField] private Text title;
        [SerializeField] private Button button;

        public void Setup(string titleText, UnityAction action)
        {
            title.text = action.IsValid() ? titleText : titleText + " (invalid)";

            // Cleared first so a repeated Setup replaces the action instead of adding to it.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(() => action.Dispatch());
        }
    }
}
