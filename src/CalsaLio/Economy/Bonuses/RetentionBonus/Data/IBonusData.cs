using UnityEngine;

namespace CalsaLio.Economy.Bonuses.RetentionBonus.Data
{
    /// <summary>
    /// A reward: soft currency or a customization item.
    /// </summary>
    public interface IBonusData
    {
        string ID { get; }
        int Amount { get; }
        IBonusCollectingStrategy CollectingStrategy { get; }
        Sprite GetIcon(IEconomyModel economy);
    }
}
