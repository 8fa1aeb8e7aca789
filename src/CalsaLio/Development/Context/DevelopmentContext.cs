using CalsaLio.Development.API;
using CalsaLio.Development.API.Models;
using CalsaLio.Development.Implementation.Activator;
using CalsaLio.Development.Implementation.Commands;
using CalsaLio.Development.Implementation.DevButtons;
using CalsaLio.Development.Implementation.FPS;
using CalsaLio.Development.Implementation.Models;
using CalsaLio.Development.Implementation.Signals;
using CalsaLio.Development.Implementation.ConfigTabs;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Development.Context
{
    /// <summary>
    /// Child context for the developer panel. Its view destroys itself in release builds.
    /// </summary>
    public class DevelopmentContext : HContext
    {
        private readonly DevelopmentContextView devContext;

        public DevelopmentContext(MonoBehaviour view) : base(view)
        {
            devContext = view as DevelopmentContextView;
            // Spawns the activator in the constructor, before mapBindings runs.
            devContext.SpawnActivator();
        }

        protected override void mapBindings()
        {
            injectionBinder.Bind<IFPSCounterModel>().To<FPSCounterModel>().ToSingleton();

            mediationBinder.BindView<DevPanelActivator>().ToMediator<DevPanelActivatorMediator>();
            mediationBinder.BindView<DevButtons>().ToMediator<DevButtonsMediator>();
            mediationBinder.BindView<FPSCounterText>().ToMediator<FPSCounterTextMediator>();

            // The named int lets the soft-currency action read the amount set in the inspector.
            injectionBinder.Bind<int>().ToValue(devContext.SoftCurrencyValue).ToName(DevKeys.SoftCurrencyValue);
            injectionBinder.Bind<FPSCounterText>().ToValue(devContext.FPS);
            injectionBinder.Bind<IDevButtons>().ToValue(devContext.DevButtons);
            injectionBinder.Bind<ConfigsWindow>().ToValue(devContext.ConfigsWindow);

            commandBinder.Bind<InitDevActionsSignal>()
                .To<AddIncreseSoftCurrencyDevAction>()
                .To<AddToggleFPSDevAction>()
                .To<AddLogConfigsDevAction>()
                .To<AddClearPrefsAndQuitAction>()
                .To<AddToggleTopBarDevAction>()
                .To<AddToggleChromakeyModeDevAction>()
                .To<AddBannerActions>()
                .InSequence();
        }

        public override void Launch()
        {
            base.Launch();
            // Actions are registered only after the base launch has completed.
            var initDevActionsSignal = injectionBinder.GetInstance<InitDevActionsSignal>();
            initDevActionsSignal.Dispatch();
        }
    }
}
