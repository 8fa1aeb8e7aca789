/*
 * Drives a challenge tile. Once the tile is initialized, it reads the challenge's completion from
 * the model to set the look. A click dispatches ShowChallengeStartPopupSignal with the tile's id.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.Implementation.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View {
    public class ChallengeItemMediator : HButtonMediator<ChallengeItemButton> {
        [Inject] private IChallengesModel challengesModel;
        [Inject] private ShowChallengeStartPopupSignal showChallengeStartPopupSignal;
        
        public override void OnRegister() {
            base.OnRegister();

            // Subscribing here means only Initialize calls made after registration update the
            // state.
            View.OnInitialization += OnViewInitialization;
        }

        public override void OnRemove() {
            View.OnInitialization -= OnViewInitialization;
            base.OnRemove();
        }

        private void OnViewInitialization() {
            UpdateVewState();
        }

        private void UpdateVewState() {
            // An id the model doesn't know logs a warning there and shows the uncompleted look.
            View.SetState(challengesModel.IsCompleted(View.ChallengeId));
        }

        protected override void OnClick() {
            ShowChallengeStartPopup();
        }

        private void ShowChallengeStartPopup() {
            showChallengeStartPopupSignal.Dispatch(View.ChallengeId);
        }
    }
}
