/*
 * Adds the analytics mediator to the promo button's existing mediation binding, next to its main
 * mediator.
 */
using CalsaLio.Analytics.Mediators;
using CalsaLio.GameplayUI.CrossPromo.Implementation;
using CalsaLio.Strange;
using CalsaLio.Utils.Extensions;

namespace CalsaLio.GameplayUI.CrossPromo.ContextBinding
{
    public class BindCrossPromoAnalytics : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.GetMediationBinding<CrossPromoButton>().ToMediator<CrossPromoAnalyticsMediator>();
        }
    }
}
