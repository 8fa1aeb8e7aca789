/*
 * Parameterless HSignal that GameEndModel dispatches on every TryEndGame call, before it checks
 * for a continue.
 */
using CalsaLio.Strange;

namespace CalsaLio.Core.Signals
{
    public class GameLostSignal : HSignal { }
}
