/*
 * Quit button that is visible before play starts and again after a restart or loss, and hidden
 * once a game starts; clicking asks the window factory for a quit window and shows it.
 */
using CalsaLio.Core.Signals;
using CalsaLio.Quit;
using CalsaLio.Strange;
using CalsaLio.Windows.Factory;

namespace CalsaLio.GameplayUI
{
    public class QuitButtonMediator : HButtonMediator<QuitButton>
    {
        [Inject]
        private GameStartSignal gameStart;

        [Inject]
        private GameRestartSignal gameRestart;

        [Inject]
        private GameLostSignal gameLost;

        [Inject]
        private WindowFactory windowFactory;

        public override void OnRegister()
        {
            base.OnRegister();

            gameStart.AddListener(Hide);
            gameRestart.AddListener(Show);
            gameLost.AddListener(Show);

            // Shown with zero delay at registration, so the button stays visible until the first
            // game start signal.
            View.Show(0);
        }

        public override void OnRemove()
        {
            base.OnRemove();

            gameStart.RemoveListener(Hide);
            gameRestart.RemoveListener(Show);
            gameLost.RemoveListener(Show);
        }

        protected override void OnClick()
        {
            windowFactory.CreateWindow<QuitWindow>().Show();
        }
    }
}
