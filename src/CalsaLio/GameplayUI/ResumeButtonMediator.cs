/*
 * Resume button that appears on pause and disappears on resume or restart; clicking dispatches the
 * resume signal, which in turn hides the button through its own listener.
 */
using CalsaLio.Core.Signals;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI
{
    public class ResumeButtonMediator : HButtonMediator<ResumeButton>
    {
        [Inject]
        private GamePauseSignal gamePause;

        [Inject]
        private GameResumeSignal gameResume;

        [Inject]
        private GameRestartSignal gameRestart;

        public override void OnRegister()
        {
            base.OnRegister();

            gamePause.AddListener(Show);
            gameResume.AddListener(Hide);
            gameRestart.AddListener(Hide);

            // Starts hidden so it only appears after the first pause.
            View.Hide(false);
        }

        public override void OnRemove()
        {
            base.OnRemove();

            gamePause.RemoveListener(Show);
            gameResume.RemoveListener(Hide);
            gameRestart.RemoveListener(Hide);
        }

        protected override void OnClick()
        {
            gameResume.Dispatch();
        }
    }
}
