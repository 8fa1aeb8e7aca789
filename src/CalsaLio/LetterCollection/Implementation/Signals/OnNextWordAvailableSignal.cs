/*
 * Parameterless signal raised after a new word has been set up for collection.
 */
#region Usings

using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Signals
{
    public class OnNextWordAvailableSignal : HSignal { }
}
