/*
 * Declares the challenge signals. Cancel, complete and fail requests carry no argument and act on
 * the active challenge. Retry, start, the On... notifications and the pause popup request carry a
 * challenge id. The window request carries nothing.
 */
using CalsaLio.Strange;

namespace CalsaLio.Challenges.API.Signals {
    public class ChallengeCancelSignal : HSignal {
    }
    
    public class ChallengeCompleteSignal : HSignal {
    }
    
    public class ChallengeFailSignal : HSignal {
    }
    
    public class ChallengeRetrySignal : HSignal<string> {
    }
    
    public class ChallengeStartSignal : HSignal<string> {
    }
    
    public class OnChallengeCanceledSignal : HSignal<string> {
    }
    
    public class OnChallengeCompletedSignal : HSignal<string> {
    }
    
    public class OnChallengeFailedSignal : HSignal<string> {
    }
    
    public class OnChallengeStartedSignal : HSignal<string> {
    }
    
    public class ShowChallengePausePopupSignal : HSignal<string> {
    }

    public class ShowChallengesWindowSignal : HSignal { }
}
