/*
 * Signal that carries no data; dispatching it only notifies its listeners.
 */
using CalsaLio.Strange;

namespace CalsaLio.Development.Implementation.Signals
{
    public class InitDevActionsSignal : HSignal { }
}
