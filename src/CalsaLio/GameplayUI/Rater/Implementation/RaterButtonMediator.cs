/*
 * Shows the rate button only once enough games have been played, rechecking at Start, game end and
 * restart, and hides it when a game starts; clicking opens the platform rating page through the
 * model.
 */
using CalsaLio.Core.Signals;
using CalsaLio.GameplayUI.Rater.API;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Rater.Implementation
{
	public class RaterButtonMediator : HButtonMediator<RaterButton>
	{
		[Inject]
		private IRaterModel raterModel;

		[Inject]
		private GameRestartSignal gameRestartSignal;

		[Inject]
		private GameEndSignal gameEndSignal;
		
		[Inject]
		private GameStartSignal gameStartSignal;

		public override void OnRegister()
		{
			base.OnRegister();
			
			gameStartSignal.AddListener(Hide);

			gameEndSignal.AddListener(TryShowRater);
			gameRestartSignal.AddListener(TryShowRater);
		}

		public override void OnRemove()
		{
			base.OnRemove();

			gameStartSignal.RemoveListener(Hide);
			
			gameEndSignal.RemoveListener(TryShowRater);
			gameRestartSignal.RemoveListener(TryShowRater);
		}

		private void Start()
		{
			TryShowRater();
		}

		protected override void OnClick()
		{
			raterModel.OpenRatingPage();
		}

		/// <summary>
		/// Example: with GamesBeforeFirstShow at 1, a first launch with 0 games played hides the
		/// button, and after one finished game it shows.
		/// </summary>
		private void TryShowRater()
		{
			if (raterModel.CanShowRaterButton())
			{
				View.Show();
			}
			else
			{
				View.Hide();
			}
		}
	}
}
