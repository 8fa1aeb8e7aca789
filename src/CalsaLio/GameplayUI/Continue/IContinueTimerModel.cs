/*
 * The continue countdown: start, stop, continue, skip or reset it, with signals for its start, its
 * updates and its completion.
 */
namespace CalsaLio.GameplayUI.Continue
{
    public interface IContinueTimerModel
    {
        OnContinueStartSignal OnStart { get; }
        OnContinueUpdateSignal OnUpdate { get; }
        OnContinueCompleteSignal OnComplete { get; }
        bool IsOn { get; }
        void Init();
        bool TryStartTimer();
        void StopTimer();
        void Continue();
        void Skip();
        void Reset();
    }
}
