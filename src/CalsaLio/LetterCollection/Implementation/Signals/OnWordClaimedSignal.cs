/*
 * Signal carrying the word that was just claimed, dispatched after a successful claim.
 */
#region Usings

using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Signals
{
    public class OnWordClaimedSignal : HSignal<string> { }
}
