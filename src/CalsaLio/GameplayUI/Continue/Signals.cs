/*
 * Signals for the continue countdown: start, each-frame progress, and completion.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Continue
{
    public class OnContinueStartSignal : HSignal { }
    public class OnContinueUpdateSignal : HSignal<ContinueProgress> { }
    public class OnContinueCompleteSignal : HSignal { }
}
