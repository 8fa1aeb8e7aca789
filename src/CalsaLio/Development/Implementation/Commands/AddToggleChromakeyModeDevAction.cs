/*
 * Dev action that flips the chromakey flag in the shared model and passes the new state to
 * HApi.Development.
 */
using CalsaLio.Config;
using CalsaLio.Development.API.Models;
using CalsaLio.Development.Implementation.Configs;
using UnityEngine;
using CalsaLio.API;

namespace CalsaLio.Development.Implementation.Commands
{
    public class AddToggleChromakeyModeDevAction : DevActionCommand
    {
        [Inject] protected IConfigService configService;
        [Inject] protected IChromakeyModel chromakeyModel;

        protected override void AddCommand()
        {
            AddCustomAction("Toggle chromakey mode", ToggleChromakeyMode);
        }

        private void ToggleChromakeyMode()
        {
            var chromakeyConfig = configService.GetConfig<ChromakeyConfig>();
            // The color is read again from ChromakeyConfig on each toggle, so the API call always
            // receives the current config color with the flipped flag.
            chromakeyModel.Color = chromakeyConfig.Color;
            chromakeyModel.IsEnabled = !chromakeyModel.IsEnabled;

            HApi.Development.SwitchChromakeyState(chromakeyModel.Color, chromakeyModel.IsEnabled);
        }
    }
}
