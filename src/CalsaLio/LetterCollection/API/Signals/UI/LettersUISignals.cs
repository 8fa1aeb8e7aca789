#region Usings

using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.API.Signals.UI
{
    /// <summary>
    /// The letters window shows the letter row.
    /// </summary>
    public class OnLettersContainerShowSignal : HSignal { }

    /// <summary>
    /// The letters window shows the cooldown timer.
    /// </summary>
    public class OnLettersTimerShowSignal : HSignal { }

    /// <summary>
    /// The letters button was clicked while the quest is enabled.
    /// </summary>
    public class OnLettersButtonClickSignal : HSignal { }
}
