/*
 * Drives the in-game pause button: it is shown on start, resume, continue and new level, hidden on
 * pause, loss and level end, and starts hidden. Clicking it, or the application losing focus while
 * it is visible, dispatches the pause signal.
 */
using CalsaLio.Core.Signals;
using CalsaLio.Strange;
using CalsaLio.Utils;

namespace CalsaLio.GameplayUI
{
    public class PauseButtonMediator : HButtonMediator<PauseButton>
    {
        [Inject]
        private GameStartSignal gameStart;

        [Inject]
        private GamePauseSignal gamePause;

        [Inject]
        private GameResumeSignal gameResume;

        [Inject]
        private GameContinueSignal gameContinue;

        [Inject]
        private GameLostSignal gameLost;

        [Inject]
        private NewLevelSignal newLevelSignal;

        [Inject]
        private EndLevelSignal endLevelSignal;

        public override void OnRegister()
        {
            base.OnRegister();

            gameStart.AddListener(Show);
            gamePause.AddListener(Hide);
            gameResume.AddListener(Show);
            gameContinue.AddListener(Show);
            gameLost.AddListener(Hide);
            newLevelSignal.AddListener(Show);
            endLevelSignal.AddListener(Hide);

            // Static event subscription; OnRemove must unsubscribe it, or the event would keep
            // calling this mediator after removal.
            PauseManager.OnFocus += OnApplicationFocus;

            View.Hide(false);
        }

        private void OnApplicationFocus(bool hasFocus)
        {
            // Focus loss during active play pauses the game; IsVisible gates it so focus changes
            // while the button is hidden, such as after a pause or loss, dispatch nothing.
            if (View.IsVisible && !hasFocus)
            {
                gamePause.Dispatch();
            }
        }

        protected override void OnClick()
        {
            gamePause.Dispatch();
        }

        public override void OnRemove()
        {
            base.OnRemove();

            gameStart.RemoveListener(Show);
            gamePause.RemoveListener(Hide);
            gameResume.RemoveListener(Show);
            gameContinue.RemoveListener(Show);
            gameLost.RemoveListener(Hide);
            newLevelSignal.RemoveListener(Show);
            endLevelSignal.RemoveListener(Hide);

            PauseManager.OnFocus -= OnApplicationFocus;
        }
    }
}
