/*
 * Registers six button views with the mediation binder. When one of these views appears, its own
 * mediator handles the click and HButtonSoundMediator is attached beside it.
 * BindGameplayUIAnalyticsCommand reuses an existing binding instead of making a new one, so
 * ContinueButton's binding made here is the one it extends.
 */
using CalsaLio.GameplayUI.Continue;
using CalsaLio.Strange;
using CalsaLio.Strange.Audio;

namespace CalsaLio.GameplayUI.BottomMenu
{
    /// <summary>
    /// Binds the bottom bar and game-state buttons to their mediators, each with the button sound.
    /// </summary>
    public class BindBottomBarCommand : HBindCommand
    {
        public override void Execute()
        {
            // Chained ToMediator calls add to one binding, so both mediators attach to the same
            // view.
            mediationBinder.BindView<PauseButton>().ToMediator<PauseButtonMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<ResumeButton>().ToMediator<ResumeButtonMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<QuitButton>().ToMediator<QuitButtonMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<SettingsButton>().ToMediator<SettingsButtonMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<ContinueButton>().ToMediator<ContinueButtonMediator>().ToMediator<HButtonSoundMediator>();
            mediationBinder.BindView<SkipContinueButton>().ToMediator<SkipContinueButtonMediator>().ToMediator<HButtonSoundMediator>();
        }
    }
}
