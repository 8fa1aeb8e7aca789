/*
 * Sets up the debug-only development context. It maps dev views to their mediators, exposes the
 * view's spawned dev objects and settings as injectable values, and chains the commands that
 * register each dev action. The constructor spawns the activator before any bindings exist, and
 * Launch then dispatches InitDevActionsSignal so every action is added once the context is up.
 */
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
    public class DevelopmentContext : HContext
    {
        private readonly DevelopmentContextView devContextView;

        public DevelopmentContext(MonoBehaviour view) : base(view)
        {
            // The view must be a DevelopmentContextView; its activator is spawned here, during
            // construction, ahead of mapBindings.
            devContextView = view as DevelopmentContextView;
            devContextView.SpawnActivator();
        }

        protected override void mapBindings()
        {
            injectionBinder.Bind<IFPSCounterModel>().To<FPSCounterModel>().ToSingleton();

            mediationBinder.BindView<DevPanelActivator>().ToMediator<DevPanelActivatorMediator>();
            mediationBinder.BindView<DevButtons>().ToMediator<DevButtonsMediator>();
            mediationBinder.BindView<FPSCounterText>().ToMediator<FPSCounterTextMediator>();

            // Named int read by AddIncreseSoftCurrencyDevAction through the same DevKeys name; its
            // value comes from the view's field.
            injectionBinder.Bind<int>().ToValue(devContextView.SoftCurrencyValue).ToName(DevKeys.SoftCurrencyValue);
            injectionBinder.Bind<FPSCounterText>().ToValue(devContextView.FPS);
            injectionBinder.Bind<IDevButtons>().ToValue(devContextView.DevButtons);
            injectionBinder.Bind<ConfigsWindow>().ToValue(devContextView.ConfigsWindow);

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

        /// <summary>
        /// base.Launch runs first so the bindings are in place before the signal is fetched and
        /// dispatched.
        /// </summary>
        public override void Launch()
        {
            base.Launch();
            var initDevActionsSignal = injectionBinder.GetInstance<InitDevActionsSignal>();
            initDevActionsSignal.Dispatch();
        }
    }
}
