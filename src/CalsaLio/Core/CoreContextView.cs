/*
 * Scene component tied to CoreContext through the generic HContextView base.
 */
using CalsaLio.Strange;

namespace CalsaLio.Core
{
    public class CoreContextView : HContextView<CoreContext> { }
}
