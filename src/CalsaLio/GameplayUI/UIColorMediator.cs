/*
 * Applies the configured color for the view's category once at registration; later config changes
 * are not picked up here.
 */
using CalsaLio.GameplayUI.Config;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI
{
    public class UIColorMediator : HMediator<UIColor>
    {
        [Inject]
        private CalsaLio.Config.IConfigService configService;

        public override void OnRegister()
        {
            var uiConfig = configService.GetConfig<GameplayUIViewConfig>();

            var color = uiConfig.GetColor(View.Type);
            View.SetColor(color);
        }
    }
}
