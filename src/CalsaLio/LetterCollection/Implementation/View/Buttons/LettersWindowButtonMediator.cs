/*
 * Base mediator for buttons inside the letters window: each subclass decides its visibility in
 * TryShow, which runs once at Start and again whenever a new word becomes available. The listener
 * is added and removed in OnRegister and OnRemove.
 */
using CalsaLio.LetterCollection.Implementation.Signals;
using CalsaLio.Strange;

namespace CalsaLio.LetterCollection.Implementation.View.Buttons
{
    public abstract class LettersWindowButtonMediator<T> : HButtonMediator<T> where T : HButton
    {
        [Inject]
        protected OnNextWordAvailableSignal onNextWordAvailable { get; set; }

        protected abstract void TryShow();

        public override void OnRegister()
        {
            base.OnRegister();
            onNextWordAvailable.AddListener(TryShow);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            onNextWordAvailable.RemoveListener(TryShow);
        }

        protected virtual void Start()
        {
            TryShow();
        }
    }
}
