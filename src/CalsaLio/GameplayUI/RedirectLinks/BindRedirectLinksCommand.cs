/*
 * Binding command pairing RedirectLinksView with RedirectLinksMediator when the gameplay UI
 * context maps bindings.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.RedirectLinks
{
    public class BindRedirectLinksCommand : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.BindView<RedirectLinksView>().ToMediator<RedirectLinksMediator>();
        }
    }
}
