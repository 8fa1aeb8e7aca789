/*
 * Drives the claim button in the letters window. A click claims the current word, and the button
 * is shown only while the word can be claimed. Visibility is rechecked each time a letter is
 * collected. The letter listener is added on register and removed on remove, so a removed view is
 * no longer updated.
 */
#region Usings

using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.Implementation.Signals;

#endregion

namespace CalsaLio.LetterCollection.Implementation.View.Buttons
{
    public class ClaimRewardButtonMediator : LettersWindowButtonMediator<ClaimRewardButton>
    {
        [Inject]
        private ILetterQuestModel lettersModel;

        [Inject]
        private OnLetterCollectedSignal onLetterCollected;

        public override void OnRegister()
        {
            base.OnRegister();
            onLetterCollected.AddListener(OnLetterCollectedHandler);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            onLetterCollected.RemoveListener(OnLetterCollectedHandler);
        }

        protected override void OnClick()
        {
            lettersModel.ClaimWord();
        }

        protected override void TryShow()
        {
            if (lettersModel.WordData.IsClaimAvailable)
            {
                View.Show();
            }
            else
            {
                View.Hide(false);
            }
        }

        /// <summary>
        /// The collected character is ignored, because any collection may make the word claimable.
        /// </summary>
        private void OnLetterCollectedHandler(char c)
        {
            TryShow();
        }
    }
}
