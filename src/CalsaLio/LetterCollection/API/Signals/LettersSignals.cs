#region Usings

using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.API.Signals
{
    /// <summary>
    /// Carries the bonus given for the claimed word.
    /// </summary>
    public class OnLettersBonusCollectedSignal : HSignal<IBonusData> { }

    /// <summary>
    /// Raised after a speed-up ad skipped part of the word cooldown.
    /// </summary>
    public class OnSpeedItUpExecutedSignal : HSignal { }

    /// <summary>
    /// Raised after a free-letter ad gave a letter.
    /// </summary>
    public class OnFreeLetterExecutedSignal : HSignal { }
}
