/*
 * A signal without arguments; its listeners or bound commands receive only the dispatch itself.
 */
using CalsaLio.Strange;

namespace CalsaLio.Settings.ClearData
{
    public class ClearDataSignal : HSignal { }
}
