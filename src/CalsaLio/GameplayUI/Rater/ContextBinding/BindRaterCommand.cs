/*
 * Binds IRaterModel to RaterModel across contexts, so other contexts can inject it, and pairs
 * RaterButton with its mediator.
 */
using CalsaLio.GameplayUI.Rater.API;
using CalsaLio.GameplayUI.Rater.Implementation;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Rater.ContextBinding
{
    public class BindRaterCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<IRaterModel>().To<RaterModel>().CrossContext();
            mediationBinder.BindView<RaterButton>().ToMediator<RaterButtonMediator>();
        }
    }
}
