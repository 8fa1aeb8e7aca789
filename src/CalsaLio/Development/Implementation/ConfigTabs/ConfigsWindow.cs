/*
 * Dev window that lists configs as collapsible JSON sections. Each repopulation first returns all
 * pooled buttons and texts, then takes one button and one or more text chunks per config. Long
 * JSON is split near MAX_TEXT_LENGHT characters at line breaks.
 */
using System.Collections.Generic;
using CalsaLio.Config;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.Development.Implementation.ConfigTabs
{
	public class ConfigsWindow : MonoBehaviour
	{
		[SerializeField] private Text lastFetchText;
		[SerializeField] private ConfigButtonsPool buttonsPool;
		[SerializeField] private UITextsPool textsPool;

		private const int MAX_TEXT_LENGHT = 10000;

		public void Show()
		{
			gameObject.SetActive(true);
		}

		public void PopulateConfigs(IEnumerable<AbstractConfig> configs)
		{
			RemoveOldData();

			foreach (var config in configs)
			{
				var button = buttonsPool.GetInstance();
				var texts = CreateTexts(config);
				button.Init(config.ConfigID, texts);
			}
		}

		public void SetLastFetch(string time)
		{
			lastFetchText.text = "Last fetch: " + time;
		}

		private List<Text> CreateTexts(AbstractConfig config)
		{
			var texts = new List<Text>();
			var jsonString = JsonUtility.ToJson(config, true);
			
			while (jsonString.Length > 0)
			{
				string substring;
					
				if (jsonString.Length >= MAX_TEXT_LENGHT)
				{
					// A chunk runs up to the first newline at or after MAX_TEXT_LENGHT, or is
					// exactly that length when there is none. Example: 25000 characters with
					// newlines at 10020 and 20050 give chunks of 10020, 10030 and 4950 characters.
					var newLineIndex = jsonString.IndexOf("\n", MAX_TEXT_LENGHT);

					if (newLineIndex == -1)
					{
						newLineIndex = MAX_TEXT_LENGHT;
					}

					substring = jsonString.Substring(0, newLineIndex);
				}
				else
				{
					substring = jsonString;
				}
                
				jsonString = jsonString.Remove(0, substring.Length);

				var text = textsPool.GetInstance();
				text.text = substring;
				texts.Add(text);

			}

			return texts;
		}

		private void RemoveOldData()
		{
			buttonsPool.ReturnAllInstances();
			textsPool.ReturnAllInstances();
		}
	}
}
