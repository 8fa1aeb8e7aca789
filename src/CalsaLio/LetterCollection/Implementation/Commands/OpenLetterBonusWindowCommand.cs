/*
 * Opens the bonus window for a collected letters bonus and picks its icon. A soft currency bonus
 * shows the bonus model's current icon; any other bonus shows the icon resolved from its data and
 * the economy model.
 */
#region Usings

using CalsaLio.Analytics.Extensions;
using CalsaLio.Economy.Bonuses.Commands;
using CalsaLio.LetterCollection.API;
using UnityEngine;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Commands
{
    public class OpenLetterBonusWindowCommand : OpenBonusWindowCommand
    {
        [Inject]
        private ILettersBonusModel lettersBonusModel;

        protected override Sprite Icon => bonusData.IsSoftCurrencyBonus()
            ? lettersBonusModel.GetCurrentIcon()
            : bonusData.GetIcon(economyModel);
    }
}
