/*
 * Binding command pairing TopBarView with TopBarMediator in the gameplay UI context.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.TopBar
{
    public class BindTopBarCommand : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.BindView<TopBarView>().ToMediator<TopBarMediator>();
        }
    }
}
