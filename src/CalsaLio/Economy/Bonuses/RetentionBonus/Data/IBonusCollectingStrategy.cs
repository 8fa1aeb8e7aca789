/*
 * Strategies that apply a bonus to the economy: currency adds its amount, and items unlock the
 * item.
 */
namespace CalsaLio.Economy.Bonuses.RetentionBonus.Data
{
    /// <summary>
    /// How a bonus reaches the economy when it is collected.
    /// </summary>
    public interface IBonusCollectingStrategy
    {
        void Collect(IBonusData data, IEconomyModel economy);
    }

    public class SoftCurrencyCollectingStrategy : IBonusCollectingStrategy
    {
        public void Collect(IBonusData data, IEconomyModel economy)
        {
            // A negative amount is passed through and spends from the balance.
            economy.AddSoftCurrency(data.Amount);
        }
    }

    public class ItemCollectingStrategy : IBonusCollectingStrategy
    {
        public void Collect(IBonusData data, IEconomyModel economy)
        {
            // The cast means it accepts only ItemBonusData; any other data type throws
            // InvalidCastException.
            economy.UnlockCustomizationItem(((ItemBonusData)data).customizationID);
        }
    }
}
