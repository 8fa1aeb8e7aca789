/*
 * Re-runs cross-promo setup with the latest config whenever the config changes.
 */
using CalsaLio.Config;
using CalsaLio.GameplayUI.CrossPromo.API;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.CrossPromo.Implementation
{
    public class CrossPromoConfigUpdatedCommand : HCommand
    {
        [Inject]
        private ICrossPromoSetup crossPromoSetup;

        [Inject]
        private IConfigService configService;

        public override void Execute()
        {
            crossPromoSetup.Setup(configService.GetConfig<CrossPromoConfig>());
        }
    }
}
