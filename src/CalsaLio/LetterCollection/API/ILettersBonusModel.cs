#region Usings

using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using UnityEngine;

#endregion

namespace CalsaLio.LetterCollection.API
{
    /// <summary>
    /// The reward for a finished word.
    /// </summary>
    public interface ILettersBonusModel
    {
        bool IsAnyRewardAvailable { get; }

        void Init();
        IBonusData GetBonusData();
        Sprite GetCurrentIcon();
        void CollectItem();
    }
}
