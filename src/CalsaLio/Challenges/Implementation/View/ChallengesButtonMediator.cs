/*
 * Shows the challenges button only when the model allows it and opens the window on click. It
 * checks at Start and after each game restart, and hides the button when a game starts.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View {
    public class ChallengesButtonMediator : HButtonMediator<ChallengesButton> {
        [Inject] private IChallengesModel challengesModel;
        [Inject] private GameStartSignal gameStart;
        [Inject] private GameRestartSignal gameRestart;
        [Inject] private ShowChallengesWindowSignal showChallengesWindowSignal;
        
        public override void OnRegister() {
            base.OnRegister();
            gameStart.AddListener(Hide);
            gameRestart.AddListener(TryShow);
        }

        public override void OnRemove() {
            gameStart.RemoveListener(Hide);
            gameRestart.RemoveListener(TryShow);
            base.OnRemove();
        }

        private void Start() {
            // Start is a Unity message, so the first check runs when the object starts rather than
            // at registration.
            TryShow();
        }

        private void TryShow() {
            // With the feature enabled but fewer games played than required, CanBeShown is false
            // and the button hides.
            if (challengesModel.CanBeShown) {
                Show();
            }
            else {
                Hide();
            }
        }

        protected override void OnClick() {
            showChallengesWindowSignal.Dispatch();
        }
    }
}
