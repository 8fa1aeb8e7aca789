/*
 * Retries a challenge by restarting the game and waiting for the game scene to load. One frame
 * after that, it starts the same challenge id again.
 */
using System.Collections;
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;
using CalsaLio.Utils;

namespace CalsaLio.Challenges.Implementation.Commands {
    public class ChallengeRetryCommand : HCommand {
        [Inject] private string challengeId;
        [Inject] private GameRestartSignal gameRestart;
        [Inject] private ChallengeStartSignal challengeStartSignal;
        [Inject] private GameSceneLoadedSignal gameSceneLoaded;

        public override void Execute() {
            gameRestart.Dispatch();
            gameSceneLoaded.AddListener(OnGameRestarted);
        }

        private void OnGameRestarted() {
            // Unsubscribing first makes each retry start the challenge at most once, even if the
            // scene loads again later.
            gameSceneLoaded.RemoveListener(OnGameRestarted);

            CoroutineManager.StartCoroutine(WaitOneFrameAndStartChallenge());
        }

        private IEnumerator WaitOneFrameAndStartChallenge() {
            yield return null;
            challengeStartSignal.Dispatch(challengeId);
        }
    }
}
