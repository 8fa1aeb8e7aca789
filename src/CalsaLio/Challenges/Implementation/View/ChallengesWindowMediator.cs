/*
 * Connects the challenges window to challenge signals. On register it listens for start and
 * completion, and on removal it stops listening. Either signal's challenge id is ignored: a start
 * hides the window, and a completion redraws the counter from the model.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View {
    /// <summary>
    /// Keeps the completed/total counter up to date and closes the list once a challenge starts.
    /// </summary>
    public class ChallengesWindowMediator : HMediator<ChallengesWindow> {
        [Inject] private IChallengesModel challengesModel;
        [Inject] private OnChallengeStartedSignal onChallengeStarted;
        [Inject] private OnChallengeCompletedSignal onChallengeCompleted;

        public override void OnRegister() {
            onChallengeStarted.AddListener(OnChallengeStarted);
            onChallengeCompleted.AddListener(OnChallengeCompleted);
            // Drawn at once, because the counter must be right even if no completion arrives while
            // the window is open.
            UpdateCounter();
        }

        /// <summary>
        /// Removing the listeners stops later signals from touching a removed window.
        /// </summary>
        public override void OnRemove() {
            onChallengeStarted.RemoveListener(OnChallengeStarted);
            onChallengeCompleted.RemoveListener(OnChallengeCompleted);
        }

        private void OnChallengeStarted(string challengeId) {
            View.Hide();
        }

        private void OnChallengeCompleted(string challengeId) {
            UpdateCounter();
        }

        private void UpdateCounter() {
            View.UpdateCounter(challengesModel.CompletedChallengesCount, challengesModel.AllChallengesCount);
        }
    }
}
