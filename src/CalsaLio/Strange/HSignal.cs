/*
 * Thin subclasses of the Strange signals with zero, one or two arguments.
 */
using strange.extensions.signal.impl;

namespace CalsaLio.Strange
{
    public class HSignal : Signal { }

    public class HSignal<T> : Signal<T> { }

    public class HSignal<T, U> : Signal<T, U> { }
}
