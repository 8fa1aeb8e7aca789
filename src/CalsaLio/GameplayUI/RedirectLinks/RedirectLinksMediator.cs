/*
 * Builds one button per available link from config at registration, keeps the panel hidden until a
 * game ends, and hides it again on restart.
 */
using CalsaLio.Config;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.RedirectLinks
{
	public class RedirectLinksMediator : HMediator<RedirectLinksView>
	{
		[Inject]
		private GameRestartSignal gameRestart;

		[Inject]
		private GameEndSignal gameEnd;

		[Inject]
		private IConfigService configService;

		public override void OnRegister()
		{
			gameEnd.AddListener(View.Show);
			gameRestart.AddListener(View.Hide);
			
			PrepareButtons();
			
			// Hide runs after the buttons are spawned, so each new button is hidden along with the
			// panel.
			View.Hide();
		}

		private void PrepareButtons()
		{
			var links = configService.GetConfig<RedirectLinksConfig>();
			foreach (var linkData in links.Links)
			{
				if (linkData.IsAvailable)
				{
					View.AddButton(linkData);
				}
			}
		}

		public override void OnRemove()
		{
			gameEnd.RemoveListener(View.Show);
			gameRestart.RemoveListener(View.Hide);
		}
	}
}
