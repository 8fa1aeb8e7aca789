/*
 * Signal carrying the character that was just collected into the current word.
 */
#region Usings

using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Signals
{
    public class OnLetterCollectedSignal : HSignal<char> { }
}
