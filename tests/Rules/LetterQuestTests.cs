/*
 * Checks the letter quest. The model hands out letters of the current word on a countdown, up to a
 * cap per game. Completed words are claimed for a soft-currency reward, and ads grant a free
 * letter or shorten the wait for the next word. Signals are singletons so the models and the
 * test's listeners share them. The listeners record collected letters, new-word notices and
 * claimed words. Init must run in each test before the quest is used.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Core.Signals;
using CalsaLio.Economy;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.API.Signals;
using CalsaLio.LetterCollection.Implementation;
using CalsaLio.LetterCollection.Implementation.Commands;
using CalsaLio.LetterCollection.Implementation.Config;
using CalsaLio.LetterCollection.Implementation.Signals;
using CalsaLio.Statistics.API;
using CalsaLio.Statistics.Implementation;
using Host;
using UnityEngine;
using Xunit;

namespace Tests.Rules
{
    public class LetterQuestTests : Rig
    {
        private LetterQuestConfig config;
        /// <summary>
        /// Built up by the signal listeners, so each string holds letters or words in the order
        /// they were dispatched.
        /// </summary>
        private string collected = "", claimed = "";
        private int newWords;

        public LetterQuestTests()
        {
            binder.Bind<ILetterQuestModel>().To<LetterQuestModel>().ToSingleton();
            binder.Bind<ILettersBonusModel>().To<LettersBonusModel>().ToSingleton();
            binder.Bind<IEconomyModel>().To<EconomyModel>().ToSingleton();
            binder.Bind<IEconomyStatistics>().To<EconomyStatistics>().ToSingleton();
            Singletons(typeof(GameContinueSignal), typeof(GamePauseSignal), typeof(GameStartSignal), typeof(GameEndSignal),
                typeof(OnLetterCollectedSignal), typeof(OnWordClaimedSignal), typeof(OnNextWordAvailableSignal),
                typeof(OnLettersBonusCollectedSignal), typeof(OnFreeLetterExecutedSignal), typeof(OnSpeedItUpExecutedSignal));
            Get<OnLetterCollectedSignal>().AddListener(letter => collected += letter);
            Get<OnNextWordAvailableSignal>().AddListener(() => newWords++);
            // As BindLettersCommand binds it: a claimed word pays its reward.
            Get<OnWordClaimedSignal>().AddListener(word => { claimed += word; Run<ClaimWordRewardCommand>(); });
        }

        private ILetterQuestModel Quest => Get<ILetterQuestModel>();

        /// <summary>
        /// By default the first letter and first word are due at once. The cap of 9 is above the
        /// length of the three-letter word.
        /// </summary>
        private void Init(int firstLetter = 0, int nextLetter = 0, int maxPerGame = 9, int firstWord = 0)
        {
            config = Config<LetterQuestConfig>(("isEnabled", true));
            Build.Set(config.LettersInfo, ("firstLetterTime", firstLetter), ("nextLetterTime", nextLetter),
                ("maxLettersPerGameplay", maxPerGame), ("lettersCountFromAd", 1));
            Build.Set(config.WordInfo, ("firstWordTime", firstWord), ("nextWordTime", 600), ("wordTimerBoostCountLimit", 1),
                ("percentOfTimeToSkip", 25));
            config.SoftCurrencyBonus.amount = 50;
            // A one-word pool makes the current word always "JET".
            Config<LetterQuestSharedConfig>(("wordPool", new[] { "JET" }));
            Config<LetterQuestAssetsConfig>();
            Quest.Init();
            Get<ILettersBonusModel>().Init();
            // Runs past the first once-a-second tick, so a first-letter wait of 3 reads 2
            // afterwards.
            Engine.Run(1.1f);
        }

        /// <summary>
        /// Pairs the check with the collection, as a player picking up the offered letter.
        /// </summary>
        private bool Take()
        {
            var got = Quest.TryGetLetter(out var letter);
            if (got) Quest.CollectLetter(letter);
            return got;
        }

        public override void Dispose()
        {
            // The quest's timers run on for good: pause the letter one, and make the word one find the quest off.
            Get<GamePauseSignal>().Dispatch();
            // Must come before base.Dispose, which destroys the config.
            if (config != null) Build.Set(config, ("isEnabled", false));
            base.Dispose();
        }

        [Fact]
        public void LetterCountdownTicksEachSecondAndPausesWithTheGame()
        {
            // From 2, a paused game keeps the count at 2 for two seconds. Three running seconds
            // bring it to 0, a letter can be taken, and the wait restarts at nextLetter, 7.
            Init(firstLetter: 3, nextLetter: 7);
            Assert.Equal(2, Quest.LetterData.TimeUntil);
            Assert.False(Take());

            Get<GamePauseSignal>().Dispatch();
            Engine.Run(2);
            Assert.Equal(2, Quest.LetterData.TimeUntil);

            Get<GameStartSignal>().Dispatch();
            Engine.Run(3);
            Assert.Equal(0, Quest.LetterData.TimeUntil);
            Assert.True(Take());
            Assert.Equal(7, Quest.LetterData.TimeUntil);
        }

        [Theory]
        [InlineData(0, "JET")]
        [InlineData(60, "")]
        public void WordArrivesOnceItsWaitHasRunOut(int firstWord, string word)
        {
            // With no wait, "JET" arrives during Init and one new-word notice is sent. A 60 s wait
            // leaves the word empty.
            Init(firstWord: firstWord);
            Assert.Equal(word, Quest.WordData.CurrentWord);
            Assert.Equal(word.Length > 0 ? 1 : 0, newWords);
        }

        [Fact]
        public void LettersComeInWordOrderUpToTheCapOfAGame()
        {
            // The out-of-order 'T' collected directly does not count, since collected ends as
            // "JET". After J and E the cap of 2 blocks Take, but a forced request still offers T.
            // GameEnd lifts the cap, and once T is taken nothing is left to force.
            Init(maxPerGame: 2);
            Assert.True(Take());
            Quest.CollectLetter('T');
            Assert.True(Take());
            Assert.False(Take());
            Assert.True(Quest.TryGetLetter(out var forced, force: true));
            Assert.Equal('T', forced);

            Get<GameEndSignal>().Dispatch();
            Assert.True(Take());
            Assert.False(Quest.TryGetLetter(out _, force: true));
            Assert.Equal("JET", collected);
            Assert.True(Quest.WasActivated);
        }

        [Fact]
        public void OnlyACompleteWordIsClaimedPaidAndFollowedByTheNextWait()
        {
            // A claim with one letter of three does nothing. Once the word is complete, two claims
            // pay 50 once, clear the word and start the 600 s wait.
            Init();
            Take();
            Quest.ClaimWord();
            Assert.Equal("", claimed);

            Take();
            Take();
            Quest.ClaimWord();
            Quest.ClaimWord();
            Assert.Equal(("JET", 50, ""), (claimed, Get<IEconomyModel>().SoftCurrency, Quest.WordData.CurrentWord));
            Assert.InRange(Quest.WordData.TimeUntil, 599, 600);
            Assert.False(Take());
        }

        [Theory]
        [InlineData(AdPlacement.FreeLetter, AdResult.Done, "J")]
        [InlineData(AdPlacement.FreeLetter, AdResult.Skipped, "")]
        [InlineData(AdPlacement.SpeedUpWordTimer, AdResult.Done, "")]
        public void FreeLetterAdGivesALetterPastTimerAndCapOnlyWhenWatched(AdPlacement placement, AdResult result, string letter)
        {
            // The 100 s wait and a cap of 0 rule out any normal letter. Only a watched FreeLetter
            // ad gives J, which uses up the free letter and leaves the gameplay count at 0.
            Init(firstLetter: 100, maxPerGame: 0);
            Run<OnFreeLetterAdCommand>(new AdResultData(placement, result, "test"));

            Assert.Equal(letter, collected);
            Assert.Equal(letter == "", Quest.LetterData.IsFreeLetterAvailable);
            Assert.Equal(0, Quest.LetterData.LettersCountDuringGameplay);
        }

        [Fact]
        public void SpeedUpAdSkipsAQuarterOfTheWaitUpToItsLimit()
        {
            // A quarter of 600 is skipped, leaving 450. The second ad changes nothing because of
            // the limit of one boost; the range allows for a tick.
            Init();
            while (Take()) { }
            Quest.ClaimWord();
            var speedUp = new AdResultData(AdPlacement.SpeedUpWordTimer, AdResult.Done, "test");
            Run<OnSpeedItUpAdCommand>(speedUp);
            Assert.InRange(Quest.WordData.TimeUntil, 449, 450);
            Run<OnSpeedItUpAdCommand>(speedUp);
            Assert.InRange(Quest.WordData.TimeUntil, 449, 450);
        }
    }
}
