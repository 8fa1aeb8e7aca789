/*
 * Parameterless HSignal type; its effect comes from whatever binds to it.
 */
using CalsaLio.Strange;

namespace CalsaLio.Core.Signals
{
    public class GameSceneLoadedSignal : HSignal { }
}
