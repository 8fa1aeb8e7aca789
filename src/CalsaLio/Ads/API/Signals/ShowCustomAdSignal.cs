/*
 * Carries a callback that receives true only when the custom ad finished.
 */
using CalsaLio.Strange;
using UnityEngine.Events;

namespace CalsaLio.Ads.API.Signals
{
    public class ShowCustomAdSignal : HSignal<UnityAction<bool>>
    {
    }
}
