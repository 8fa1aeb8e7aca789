using CalsaLio.Config;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Settings
{
    /// <summary>
    /// Opens a mail to the support address from ContactConfig.
    /// </summary>
    public class ContactButtonMediator : HButtonMediator<ContactButton>
    {
        [Inject]
        private IConfigService configService;

        protected override void OnClick()
        {
            Application.OpenURL("mailto:" + configService.GetConfig<ContactConfig>().SupportEmail);
        }
    }
}
