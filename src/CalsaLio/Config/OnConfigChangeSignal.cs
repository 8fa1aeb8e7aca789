using CalsaLio.Strange;

namespace CalsaLio.Config
{
    /// <summary>
    /// Sent when any loaded config changes.
    /// </summary>
    public class OnConfigChangeSignal : HSignal { }
}
