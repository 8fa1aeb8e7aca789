/*
 * Base mediator that shows or hides a score view as the game moves between states. Each game
 * signal maps to one flag of visibilityData, which the subclass fills from the visibility config
 * in OnConfigChanged, and SetVisibilityForCondition applies that flag. During a challenge the game
 * listeners are detached and the view is hidden; completing or failing reattaches them, and
 * canceling also restores start visibility.
 */
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Config;
using CalsaLio.Core.Signals;
using CalsaLio.GameplayUI.Config;
using CalsaLio.GameplayUI.Continue;
using CalsaLio.Strange;
using UnityEngine.Events;

namespace CalsaLio.GameplayUI.Score
{
    public abstract class ScoreVisibilityMediator<T> : HMediator<T> where T : ScoreView
    {
        [Inject] protected GameStartSignal gameStart;

        [Inject] protected GameLostSignal gameLost;

        [Inject] protected GameContinueSignal gameContinue;

        [Inject] protected GameRestartSignal gameRestart;

        [Inject] protected OnContinueStartSignal continueStartSignal;

        [Inject] protected GamePauseSignal gamePause;

        [Inject] protected GameResumeSignal gameResume;

        [Inject] protected GameEndSignal gameEnd;

        [Inject] protected OnChallengeStartedSignal challengeStart;

        [Inject] protected OnChallengeCompletedSignal challengeComplete;

        [Inject] protected OnChallengeFailedSignal challengeFail;

        [Inject] protected OnChallengeCanceledSignal challengeCancel;

        [Inject] protected IConfigService configService;

        /// <summary>
        /// Stored so the same delegate instance can be removed from OnChanged in OnRemove; a new
        /// lambda would not match.
        /// </summary>
        private UnityAction<AbstractConfig> handler;
        private GameplayUIVisibilityConfig uiVisibilityConfig;

        /// <summary>
        /// Filled by the subclass in OnConfigChanged; holds the visibility flag for each game
        /// state.
        /// </summary>
        protected VisibilityData visibilityData;

        public override void OnRegister()
        {
            AddGameSignalsListeners();

            challengeStart.AddListener(OnChallengeStart);
            challengeComplete.AddListener(OnChallengeFinish);
            challengeFail.AddListener(OnChallengeFinish);
            challengeCancel.AddListener(OnChallengeCanceled);

            uiVisibilityConfig = configService.GetConfig<GameplayUIVisibilityConfig>();

            // Wraps the subclass hook, casting the raised config back to
            // GameplayUIVisibilityConfig.
            handler = (config) => OnConfigChanged((GameplayUIVisibilityConfig) config);
            uiVisibilityConfig.OnChanged += handler;

            // Must run before the next line: visibilityData is only set by the subclass hook, so
            // the start flag would otherwise be read from an unset value.
            OnConfigChanged(uiVisibilityConfig);

            SetVisibilityForCondition(visibilityData.IsVisibleStart);
        }

        private void OnChallengeCanceled(string challengeId)
        {
            // Restores start-state visibility, since the view was hidden when the challenge began,
            // then reattaches the game listeners.
            SetVisibilityForCondition(visibilityData.IsVisibleStart);
            OnChallengeFinish(challengeId);
        }

        private void AddGameSignalsListeners()
        {
            gameStart.AddListener(OnGameStart);
            gameLost.AddListener(OnGameLost);
            gameContinue.AddListener(OnGameContinue);
            gameRestart.AddListener(OnGameRestart);
            continueStartSignal.AddListener(OnContinueStart);

            gamePause.AddListener(OnGamePause);
            gameResume.AddListener(OnGameResume);
            gameEnd.AddListener(OnGameEnd);
        }

        private void OnChallengeStart(string challengeId)
        {
            // Detaching stops game signals fired during the challenge from showing the view.
            RemoveGameSignalsListeners();
            View.Hide();
        }

        private void OnChallengeFinish(string challengeId)
        {
            // Reattaches game listeners only; visibility stays as the challenge left it until the
            // next game signal.
            AddGameSignalsListeners();
        }

        private void OnGameStart()
        {
            // Start, continue and resume all use the gameplay flag; lost and end use the result
            // flag.
            SetVisibilityForCondition(visibilityData.IsVisibleGameplay);
        }

        private void OnGamePause()
        {
            SetVisibilityForCondition(visibilityData.IsVisiblePause);
        }

        private void OnGameLost()
        {
            SetVisibilityForCondition(visibilityData.IsVisibleResult);
        }

        private void OnContinueStart()
        {
            SetVisibilityForCondition(visibilityData.IsVisibleContinue);
        }

        private void OnGameContinue()
        {
            SetVisibilityForCondition(visibilityData.IsVisibleGameplay);
        }

        private void OnGameRestart()
        {
            SetVisibilityForCondition(visibilityData.IsVisibleStart);
        }

        private void OnGameResume()
        {
            SetVisibilityForCondition(visibilityData.IsVisibleGameplay);
        }

        private void OnGameEnd()
        {
            SetVisibilityForCondition(visibilityData.IsVisibleResult);
        }

        /// <summary>
        /// Example: a paused game with IsVisiblePause false hides the view, and with it true shows
        /// the view.
        /// </summary>
        private void SetVisibilityForCondition(bool condition)
        {
            if (condition)
            {
                View.Show();
            }
            else
            {
                View.Hide();
            }
        }

        public override void OnRemove()
        {
            RemoveGameSignalsListeners();

            challengeStart.RemoveListener(OnChallengeStart);
            challengeComplete.RemoveListener(OnChallengeFinish);
            challengeFail.RemoveListener(OnChallengeFinish);
            challengeCancel.RemoveListener(OnChallengeCanceled);

            // Covers removal before OnRegister reached the config lookup.
            if (uiVisibilityConfig != null)
            {
                uiVisibilityConfig.OnChanged -= handler;
            }
        }

        private void RemoveGameSignalsListeners()
        {
            gameStart.RemoveListener(OnGameStart);
            gameLost.RemoveListener(OnGameLost);
            gameContinue.RemoveListener(OnGameContinue);
            gameRestart.RemoveListener(OnGameRestart);
            continueStartSignal.RemoveListener(OnContinueStart);

            gamePause.RemoveListener(OnGamePause);
            gameResume.RemoveListener(OnGameResume);
            gameEnd.RemoveListener(OnGameEnd);
        }

        /// <summary>
        /// Subclasses must assign visibilityData here; it runs once at registration and again on
        /// every config change.
        /// </summary>
        protected abstract void OnConfigChanged(GameplayUIVisibilityConfig config);
    }
}
