/*
 * Parameterless HSignal that GameEndModel dispatches when a lost game offers no continue.
 */
using CalsaLio.Strange;

namespace CalsaLio.Core.Signals
{
    public class GameEndSignal : HSignal { }
}
