/*
 * Subscribes OnClick to the view's click event on register and unsubscribes on remove, so
 * subclasses only override OnClick; Show and Hide call the view with default arguments.
 */
namespace CalsaLio.Strange
{
    /// <summary>
    /// Gets the clicks of its button in OnClick.
    /// </summary>
    public class HButtonMediator<TButton> : HMediator<TButton> where TButton : HButton
    {
        public override void OnRegister()
        {
            View.OnClick += OnClick;
        }

        public override void OnRemove()
        {
            View.OnClick -= OnClick;
        }

        protected virtual void OnClick() { }

        protected void Show()
        {
            View.Show();
        }

        protected void Hide()
        {
            View.Hide();
        }
    }
}
