/*
 * Binds the about and contact buttons to their mediators plus the button sound. The ads-consent
 * toggle gets only its own mediator and no HButtonSoundMediator.
 */
using CalsaLio.Strange;
using CalsaLio.Strange.Audio;

namespace CalsaLio.Settings
{
    /// <summary>
    /// Binds the controls of the settings window.
    /// </summary>
    public class BindSettingsWindowCommand : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.BindView<AboutButton>().ToMediator<AboutButtonMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<ContactButton>().ToMediator<ContactButtonMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<AdsConsentToggle>().ToMediator<AdsConsentToggleMediator>();
        }
    }
}
