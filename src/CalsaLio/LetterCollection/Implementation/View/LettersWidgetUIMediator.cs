/*
 * Connects a LettersWidget to the letter-quest model. On registration it copies prefab templates
 * and colors from the assets config into the widget, subscribes to signals, and replays letters
 * already collected for the current word. A new word clears the widget and builds blank slots for
 * its length, and each collected letter fills the next slot. Subclasses can replace the signal
 * wiring by overriding AddListeners and RemoveListeners.
 */
using CalsaLio.Configuration;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.Implementation.Config;
using CalsaLio.LetterCollection.Implementation.Signals;
using CalsaLio.Strange;
using CalsaLio.Utils.Extensions;
using UnityEngine;
using CalsaLio.Config;

namespace CalsaLio.LetterCollection.Implementation.View
{
    public class LettersWidgetUIMediator : HMediator<LettersWidget>
    {
        [Inject]
        protected OnLetterCollectedSignal onLetterCollected { get; set; }

        [Inject]
        protected OnNextWordAvailableSignal onNextWordAvailable { get; set; }
        
        [Inject]
        protected ILetterQuestModel lettersModel { get; set; }

        [Inject]
        protected IConfigService configService { get; set; }
        
        protected LetterQuestAssetsConfig assetsConfig;

        public override void OnRegister()
        {
            // The assets config must be loaded first, because PrepareTemplates and PrepareColors
            // read it.
            assetsConfig = configService.GetConfig<LetterQuestAssetsConfig>();
            AddListeners();
            // Templates and colors are assigned before replaying letters, because filling slots
            // may instantiate tiles and dots from these templates and color them.
            PrepareTemplates();
            PrepareColors();
            AddAlreadyCollectedLetters();
        }

        public override void OnRemove()
        {
            RemoveListeners();
        }

        protected virtual void AddListeners()
        {
            onNextWordAvailable.AddListener(Refresh);
            onLetterCollected.AddListener(OnLetterCollectedHandler);
        }
        
        protected virtual void RemoveListeners()
        {
            onNextWordAvailable.RemoveListener(Refresh);
            onLetterCollected.RemoveListener(OnLetterCollectedHandler);
        }

        protected virtual void OnLetterCollectedHandler(char c)
        {
            AddLetter(c);
        }
        
        protected void AddLetter(char letter)
        {
            // Reads the current word length without null checks, so word data with a current word
            // must exist when a letter is added.
            View.AddLetter(letter, lettersModel.WordData.CurrentWord.Length);
            FixBrokenUnityLayout();
        }

        private void Refresh()
        {
            View.Clear();
            View.PreparePlaceholders(lettersModel.WordData.CurrentWord.Length);
            FixBrokenUnityLayout();
        }

        private void AddAlreadyCollectedLetters()
        {
            // The object is activated every time, even when there are no letters to replay.
            gameObject.SetActive(true);
            if(lettersModel.WordData != null && !lettersModel.WordData.CollectedString.IsNullOrEmpty())
            {
                foreach (var letter in lettersModel.WordData.CollectedString)
                {
                    AddLetter(letter);
                }
            }
        }

        private void PrepareColors()
        {
            View.ActiveBackgroundColor = assetsConfig.LetterVisualisation.CollectedBackground;
            View.InactiveBackgroundColor = assetsConfig.LetterVisualisation.NonCollectedBackground;
            View.LetterColor = assetsConfig.LetterVisualisation.LetterColor;
            View.LetterShadowColor = assetsConfig.LetterVisualisation.ShadowColor;
        }

        private void PrepareTemplates()
        {
            View.DotTemplate = assetsConfig.UiDot;
            View.UILetterTemplate = assetsConfig.UiLetter;
        }

        /// <summary>
        /// Forces every canvas to update immediately, so the layout reflects tiles added or cleared
        /// in the same frame.
        /// </summary>
        private void FixBrokenUnityLayout()
        {
            //Thanks to https://answers.unity.com/questions/1426950/layout-rebuild-sometimes-not-triggering-some-frame.html
            Canvas.ForceUpdateCanvases(); 
        }
    }
}
