/*
 * Runs the letter quest. Init loads three configs and builds the word and letter data; only when
 * the quest is enabled does it also start two timers. The letter timer pauses and resumes with the
 * game and counts down the letter delay, and the word timer may switch to a new word. TryGetLetter
 * hands out the next letter of the word and restarts the delay, CollectLetter advances through the
 * word in order, and ClaimWord claims a finished word. Each successful step is announced through a
 * signal.
 */
#region Usings

using CalsaLio.Config;
using CalsaLio.Core.Signals;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.Implementation.Config;
using CalsaLio.LetterCollection.Implementation.Game;
using CalsaLio.LetterCollection.Implementation.Signals;
using CalsaLio.Utils;
using CalsaLio.Utils.PlayerPrefs;
using JetBrains.Annotations;
using UnityEngine;

#endregion

namespace CalsaLio.LetterCollection.Implementation
{
    [UsedImplicitly]
    public class LetterQuestModel : ILetterQuestModel
    {
        private const string KEY_BASE = "CalsaLio.Development.Letters";

        [Inject]
        private IConfigService configService;
        [Inject]
        private ILettersBonusModel lettersBonusModel;

        [Inject]
        private GameContinueSignal onGameContinue;
        [Inject]
        private GamePauseSignal onGamePause;
        [Inject]
        private GameStartSignal onGameStart;

        [Inject]
        private OnLetterCollectedSignal onLetterCollected;
        [Inject]
        private OnWordClaimedSignal onWordClaimed;
        [Inject]
        private OnNextWordAvailableSignal onNextWordAvailable;
        [Inject]
        private GameEndSignal onGameEnd;

        private LetterQuestConfig letterConfig;
        private LetterQuestAssetsConfig assetsConfig;
        private LetterQuestSharedConfig sharedConfig;

        private Timer letterTimer;
        private Timer wordTimer;
        
        private readonly BoolPP wasActivated = new BoolPP(KEY_BASE + "hasShown");

        /// <summary>
        /// Off when the config disables the quest or when the bonus model has no reward left to
        /// give.
        /// </summary>
        public bool IsEnabled => letterConfig.IsEnabled && lettersBonusModel.IsAnyRewardAvailable;

        public bool WasActivated
        {
            get => wasActivated.Value;
            private set => wasActivated.Value = value;
        }

        public IWordData WordData { get; private set; }
        public ILetterData LetterData { get; private set; }

        public void Init()
        {
            Debug.LogFormat("[LettersModel] initalizing...");
            letterConfig = configService.GetConfig<LetterQuestConfig>();
            assetsConfig = configService.GetConfig<LetterQuestAssetsConfig>();
            sharedConfig = configService.GetConfig<LetterQuestSharedConfig>();

            WordData = new WordData(letterConfig, sharedConfig);
            LetterData = new LetterData(letterConfig, WordData);

            // The data objects are built before this check, so WordData and LetterData are
            // non-null after Init even when the quest is disabled. Only the timers and listeners
            // are skipped.
            if (!IsEnabled)
            {
                return;
            }
            
            letterTimer = new Timer();
            wordTimer = new Timer();
            letterTimer.Start();
            wordTimer.Start();
            
            onGamePause.AddListener(letterTimer.Pause);
            onGameContinue.AddListener(letterTimer.Resume);
            onGameStart.AddListener(letterTimer.Resume);
            // The per-gameplay letter cap starts again from zero at each game end.
            onGameEnd.AddListener(() => LetterData.LettersCountDuringGameplay = 0);
            // Each tick subtracts the elapsed amount from the letter delay, and LetterData clamps
            // the result at 0.
            letterTimer.OnTimeTick += v => LetterData.TimeUntil -= v;
            wordTimer.OnTimeTick += TryRefreshWord;
        }

        /// <summary>
        /// Returns false with a space when the quest is disabled or LetterData refuses. Force skips
        /// the delay and the per-game cap. On success, the next delay is reset to the configured
        /// gap between letters.
        /// </summary>
        public bool TryGetLetter(out char letter, bool force = false)
        {
            if (!IsEnabled)
            {
                letter = ' ';
                return false;
            }

            // now this is check if user is able to get get new letter 
            if (LetterData.IsGetAvailable(force))
            {
                letter = GetNextLetter();
                LetterData.TimeUntil = letterConfig.LettersInfo.NextLetterTime;
                return true;
            }

            letter = ' ';
            return false;
        }

        /// <summary>
        /// Any letter other than the one at the current index is ignored, so letters must arrive in
        /// word order. ignoreGameplayCount keeps ad letters out of the per-game cap.
        /// </summary>
        public void CollectLetter(char letter, bool ignoreGameplayCount = false)
        {
            // check if user was collecting right letter
            if (!LetterData.IsCollectionAvailable(letter))
            {
                return;
            }

            LetterData.Index++;

            if (!ignoreGameplayCount)
            {
                LetterData.LettersCountDuringGameplay++;
            }

            WordData.CollectedString += letter;
            // Marks the quest as used at least once; the flag is persisted in prefs.
            WasActivated = true;
            onLetterCollected.Dispatch(letter);
        } 
        
        public void ClaimWord()
        {
            // The word is captured before the claim so that the signal carries the word that was
            // actually claimed.
            var word = WordData.CurrentWord;
            if (WordData.TryClaimWord())
            {
                onWordClaimed.Dispatch(word);
            }
        }
        
        /// <summary>
        /// Instantiates the letter prefab under the given parent only when an unforced TryGetLetter
        /// succeeds, and returns whether an object was created.
        /// </summary>
        public bool TryGetLetterGameObject(out GameObject letterGameObject, Transform parent = null)
        {
            letterGameObject = null;

            if (TryGetLetter(out var letter))
            {
                var letterObj = Object.Instantiate(assetsConfig.LetterGameAsset, parent);
                letterObj.Letter = letter;
                letterObj.BackgroundColor = assetsConfig.LetterVisualisation.CollectedBackground;
                letterGameObject = letterObj.gameObject;
            }

            return letterGameObject != null;
        }

        /// <summary>
        /// Once the word wait has run out, switches to a new word, resets letter progress and
        /// announces the new word.
        /// </summary>
        private void TryRefreshWord()
        {
            if (!IsEnabled || WordData.TimeUntil > 0)
            {
                return;
            }
            
            WordData.Refresh();
            LetterData.Refresh();
            onNextWordAvailable.Dispatch();
        }

        /// <summary>
        /// Word timer tick handler. It acts only when no word is set and the wait is over, so the
        /// timer never replaces a word that is in progress.
        /// </summary>
        private void TryRefreshWord(int timeElapsed)
        {
            if (string.IsNullOrEmpty(WordData.CurrentWord) && WordData.TimeUntil <= 0)
            {
                TryRefreshWord();
            }
        }

        private char GetNextLetter()
        {
            // Clamps to the last letter when the index is past the end; for example, a 5-letter
            // word with index 5 uses index 4.
            var i = LetterData.Index < WordData.CurrentWord.Length 
                ? LetterData.Index 
                : WordData.CurrentWord.Length - 1;
            
            return WordData.CurrentWord[i];
        }
    }
}
