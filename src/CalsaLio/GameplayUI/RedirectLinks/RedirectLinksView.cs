/*
 * Container that spawns link buttons from a prefab under its own transform and keeps them in a
 * list, so Show and Hide can toggle every spawned button together with the panel.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CalsaLio.GameplayUI.RedirectLinks
{
	public class RedirectLinksView : View
	{
		[SerializeField]
		private RedirectLinkButton buttonPrefab;

		private readonly List<RedirectLinkButton> buttonsSpawned = new List<RedirectLinkButton>();

		public void AddButton(RedirectLinkData data)
		{
			var button = Instantiate(buttonPrefab, transform);
			button.Prepare(data);
			buttonsSpawned.Add(button);
		}

		public void Show()
		{
			// The panel is activated before its buttons are shown; Hide reverses that order.
			gameObject.SetActive(true);
			foreach (var spawnedButton in buttonsSpawned)
			{
				spawnedButton.Show();
			}
		}

		public void Hide()
		{
			foreach (var spawnedButton in buttonsSpawned)
			{
				spawnedButton.Hide(false);
			}
			gameObject.SetActive(false);
		}
	}
}
