using CalsaLio.Config;
using CalsaLio.GameplayUI.Config;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI
{
    /// <summary>
    /// Sets the configured default font once at registration.
    /// </summary>
    public class UIFontMediator : HMediator<UIFont>
    {
        [Inject]
        private IConfigService configService;

        public override void OnRegister()
        {
            View.SetFont(configService.GetConfig<GameplayUIViewConfig>().defaultFont);
        }
    }
}
