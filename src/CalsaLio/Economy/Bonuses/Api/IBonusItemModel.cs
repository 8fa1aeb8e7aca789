using CalsaLio.API;

namespace CalsaLio.Economy.Bonuses.Api
{
    /// <summary>
    /// A model that gives customization items as bonuses.
    /// </summary>
    public interface IBonusItemModel
    {
        bool IsItemInBonus(CustomizationID id);
        /// <summary>
        /// Picks the bonus items again from those still locked.
        /// </summary>
        void Refresh();
    }
}
