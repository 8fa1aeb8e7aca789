/*
 * Creates the bonus window from the factory, hands it the icon and bonus data, then shows it.
 */
using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using CalsaLio.Strange;
using CalsaLio.Windows.Factory;
using UnityEngine;

namespace CalsaLio.Economy.Bonuses.Commands
{
    /// <summary>
    /// Opens the bonus window for the collected bonus of the signal.
    /// </summary>
    public class OpenBonusWindowCommand : HCommand
    {
        /// <summary>
        /// Filled from the payload of the triggering signal; RetentionBonusCollectedSignal carries
        /// an IBonusData.
        /// </summary>
        [Inject]
        protected IBonusData bonusData;
        [Inject]
        protected IEconomyModel economyModel;
        [Inject]
        private WindowFactory windowFactory;

        /// <summary>
        /// Subclasses may override this; by default the bonus picks its icon, currency from the
        /// economy and items from their config entry.
        /// </summary>
        protected virtual Sprite Icon => bonusData.GetIcon(economyModel);

        public override void Execute()
        {
            var window = windowFactory.CreateWindow<BonusWindow>();
            window.SetBonus(Icon, bonusData);
            window.Show();
        }
    }
}
