/*
 * Shows the leaderboard button outside active play and opens a leaderboard window on click. Start
 * and resume hide it; end, restart and pause show it. OnRemove detaches exactly the handlers
 * OnRegister attached, after the base class has done its own removal.
 */
using CalsaLio.Core.Signals;
using CalsaLio.Leaderboards;
using CalsaLio.Strange;
using CalsaLio.Windows.Factory;

namespace CalsaLio.GameplayUI.Leaderboards
{
    public class LeaderboardButtonMediator : HButtonMediator<LeaderboardButton>
    {
        [Inject]
        private GameRestartSignal gameRestartSignal;

        [Inject]
        private GameEndSignal gameEndSignal;

        [Inject]
        private GameStartSignal gameStartSignal;

        [Inject]
        private GamePauseSignal gamePauseSignal;

        [Inject]
        private GameResumeSignal gameResumeSignal;

        [Inject]
        private WindowFactory windowFactory;

        public override void OnRegister()
        {
            base.OnRegister();

            // Hide and Show are the base button mediator's methods, so these signals drive the
            // view's visibility directly.
            gameStartSignal.AddListener(Hide);
            gameResumeSignal.AddListener(Hide);

            gameEndSignal.AddListener(Show);
            gameRestartSignal.AddListener(Show);
            gamePauseSignal.AddListener(Show);
        }

        protected override void OnClick()
        {
            // Asks the factory for a LeaderboardWindow on every click and shows it.
            windowFactory.CreateWindow<LeaderboardWindow>().Show();
        }

        public override void OnRemove()
        {
            base.OnRemove();

            gameStartSignal.RemoveListener(Hide);
            gameResumeSignal.RemoveListener(Hide);

            gameEndSignal.RemoveListener(Show);
            gameRestartSignal.RemoveListener(Show);
            gamePauseSignal.RemoveListener(Show);
        }
    }
}
