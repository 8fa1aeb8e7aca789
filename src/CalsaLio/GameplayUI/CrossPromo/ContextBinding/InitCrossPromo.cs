/*
 * Runs the first cross-promo setup with the current config, which picks a game and starts loading
 * its icon.
 */
using CalsaLio.Config;
using CalsaLio.GameplayUI.CrossPromo.API;
using CalsaLio.GameplayUI.CrossPromo.Implementation;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.CrossPromo.ContextBinding
{
    public class InitCrossPromo : HCommand
    {
        [Inject]
        private ICrossPromoSetup crossPromoSetup;
        
        [Inject]
        private IConfigService configService;

        public override void Execute()
        {
            CrossPromoConfig config = configService.GetConfig<CrossPromoConfig>();
            crossPromoSetup.Setup(config);
        }
    }
}
