using CalsaLio.API;
using CalsaLio.Economy.Customization;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Economy
{
    public interface IEconomyModel
    {
        int SoftCurrency { get; }
        /// <summary>
        /// Dispatched with the new balance after each change.
        /// </summary>
        HSignal<int> OnSoftCurrency { get; }
        Sprite SoftCurrencyIcon { get; }

        void Init();
        /// <summary>
        /// A negative amount spends.
        /// </summary>
        void AddSoftCurrency(int amount);
        bool IsCustomizationItemUnlocked(CustomizationID id);
        void UnlockCustomizationItem(CustomizationID id);
        /// <summary>
        /// Null for an item the economy config does not hold.
        /// </summary>
        CustomizationItemData GetCustomizationItem(CustomizationID id);
    }
}
