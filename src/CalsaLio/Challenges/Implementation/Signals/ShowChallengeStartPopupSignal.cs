/*
 * Signal carrying a challenge id to open that challenge's start popup.
 */
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.Signals {
    public class ShowChallengeStartPopupSignal : HSignal<string> { }
}
