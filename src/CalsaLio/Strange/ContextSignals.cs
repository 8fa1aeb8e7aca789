namespace CalsaLio.Strange
{
    /// <summary>
    /// Runs the bind commands of a starting context.
    /// </summary>
    public class HMapContextBindingsSignal : HSignal { }

    /// <summary>
    /// Runs the init commands, after the bind commands have finished.
    /// </summary>
    public class HPostContextBindingsSignal : HSignal { }

    /// <summary>
    /// Runs the launch commands, after the init commands have finished.
    /// </summary>
    public class HLaunchContextSignal : HSignal { }
}
