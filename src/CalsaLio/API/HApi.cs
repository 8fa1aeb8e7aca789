/*
 * Gives game code static entry points into the framework, grouped by area: gameplay, utils,
 * development and economy. Each public method forwards to a signal or model held in an internal
 * static field, and InitHApiCommand fills those fields. Traffic in the other direction uses
 * events: the framework's pause, resume and continue signals reach the internal Pause and Continue
 * methods, which raise OnGamePause and OnGameContinue for game code to handle.
 */
using CalsaLio.Audio;
using CalsaLio.Config;
using CalsaLio.Core.Models;
using CalsaLio.Core.Signals;
using CalsaLio.Development.API.Models;
using CalsaLio.Economy;
using CalsaLio.GameplayUI.Continue;
using CalsaLio.LetterCollection.API;
using CalsaLio.Score;
using CalsaLio.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;

namespace CalsaLio.API
{
    /// <summary>
    /// The bridge the game calls into the framework. InitHApiCommand hands it the models.
    /// </summary>
    public static class HApi
    {
        public static class Gameplay
        {
            /// <summary>
            /// These fields are internal so that game code can reach them only through the methods
            /// below.
            /// </summary>
            internal static GameStartSignal gameStart;
            internal static IGameEndModel gameEndModel;
            internal static IScoreModel scoreModel;
            internal static IAudioModel audioModel;
            internal static ILetterQuestModel letterQuestModel;
            internal static GameRestartSignal gameRestart;
            internal static IContinueTimerModel continueTimer;

            /// <summary>
            /// True when the game pauses, false when it resumes.
            /// </summary>
            public static event UnityAction<bool> OnGamePause;
            public static event UnityAction OnGameContinue;

            /// <summary>
            /// Dispatches the start signal that InitHApiCommand stored.
            /// </summary>
            public static void StartGame()
            {
                gameStart.Dispatch();
            }

            /// <summary>
            /// Hands the reason string to the game end model's TryEndGame.
            /// </summary>
            public static void LoseGame(string reason)
            {
                gameEndModel.TryEndGame(reason);
            }

            /// <summary>
            /// Refused while a continue is offered.
            /// </summary>
            public static void RestartGame()
            {
                // While the continue timer runs, the call does nothing and returns without any
                // sign that it was refused.
                if (!continueTimer.IsOn)
                {
                    gameRestart.Dispatch();
                }
            }

            /// <summary>
            /// Writes straight to the score model; it does not compare the value with BestScore.
            /// </summary>
            public static void SetCurrentScore(int score)
            {
                scoreModel.CurrentScore = score;
            }

            public static int GetBestScore()
            {
                return scoreModel.BestScore;
            }

            public static void PlayMusic(AudioClip clip)
            {
                audioModel.PlayMusic(clip);
            }

            public static void PlaySfx(AudioClip clip)
            {
                audioModel.PlaySfx(clip);
            }

            public static void CollectLetter(char letter)
            {
                letterQuestModel.CollectLetter(letter);
            }

            /// <summary>
            /// Only the listener that InitHApiCommand adds to the pause and resume signals calls
            /// this method.
            /// </summary>
            internal static void Pause(bool isPaused)
            {
                OnGamePause.Dispatch(isPaused);
            }

            internal static void Continue()
            {
                OnGameContinue.Dispatch();
            }
        }

        public static class Utils
        {
            internal static IConfigService configService;

            /// <summary>
            /// The constraint limits T to AbstractConfig subclasses, such as the ads configs, and
            /// the config service does the lookup.
            /// </summary>
            public static T GetConfig<T>() where T : AbstractConfig
            {
                return configService.GetConfig<T>();
            }
        }

        public static class Development
        {
            internal static IDevCustomActionsModel customActionsModel;
            internal static IChromakeyModel chromakeyModel;

            /// <summary>
            /// Lists an action of the game in the development panel.
            /// </summary>
            public static void AddCustomDevAction(string name, UnityAction action)
            {
                customActionsModel.AddCustomAction(name, action);
            }

            /// <summary>
            /// Sets the color before the enabled flag.
            /// </summary>
            public static void SwitchChromakeyState(Color color, bool isEnabled)
            {
                chromakeyModel.Color = color;
                chromakeyModel.IsEnabled = isEnabled;
            }
        }

        public static class Economy
        {
            internal static IEconomyModel economyModel;

            /// <summary>
            /// The amount goes to the economy model as given, and this method does not check its
            /// sign.
            /// </summary>
            public static void AddSoftCurrency(int amount)
            {
                economyModel.AddSoftCurrency(amount);
            }
        }
    }
}
