/*
 * Binds the cross-promo feature. Config changes re-run setup, one model instance serves both the
 * read and the setup interfaces, and the promo button view gets its mediator.
 */
using CalsaLio.Config;
using CalsaLio.GameplayUI.CrossPromo.API;
using CalsaLio.GameplayUI.CrossPromo.Implementation;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.CrossPromo.ContextBinding
{
    public class BindCrossPromo : HBindCommand
    {
        public override void Execute()
        {
            commandBinder.Bind<OnConfigChangeSignal>().To<CrossPromoConfigUpdatedCommand>();

            injectionBinder.Bind<ICrossPromo>()
                .Bind<ICrossPromoSetup>()
                .To<CrossPromoModel>()
                .ToSingleton();

            mediationBinder.BindView<CrossPromoButton>().ToMediator<CrossPromoButtonMediator>();
        }
    }
}
