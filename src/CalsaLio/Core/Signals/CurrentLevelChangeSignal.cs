/*
 * HSignal type that carries a single int value to its listeners.
 */
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Core.Signals
{
    public class CurrentLevelChangeSignal : HSignal<int> { }
}
