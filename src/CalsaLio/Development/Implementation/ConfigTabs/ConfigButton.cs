/*
 * Header button for one config in the configs window: each click toggles the visibility of that
 * config's text chunks and updates its marker. Init can be called again on pooled instances; it
 * replaces the previous listener and texts and starts collapsed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.Development.Implementation.ConfigTabs
{
    [RequireComponent(typeof(Button))]
    public class ConfigButton : MonoBehaviour
    {
        private bool visible;
        private string configName; 
        private List<Text> texts = new List<Text>();
		
        public void Init(string name, List<Text>texts)
        {
			this.texts = texts;
			
            configName = name;
            var button = GetComponent<Button>();
            // Clearing first matters because pooled buttons are re-initialised; otherwise every
            // reuse would add another toggle listener.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(ToggleTexts);
            SetTextEnabled(false);
        }

        private void ToggleTexts()
        {
            SetTextEnabled(!visible);
        }

        private void SetTextEnabled(bool value)
        {
            visible = value;
            var buttonText = GetComponentInChildren<Text>(true);
            buttonText.text = configName + (visible ? " ■" : " ▼");
            
            foreach (var text in texts)
            {
                text.gameObject.SetActive(visible);
            }
            
            // Forces the parent layout to update at once, so the sections below shift as soon as
            // the texts show or hide.
            LayoutRebuilder.ForceRebuildLayoutImmediate(transform.parent.transform as RectTransform);
        }
    }
}
