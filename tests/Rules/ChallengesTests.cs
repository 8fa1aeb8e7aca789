/*
 * Binds a challenges model and singleton lifetime statistics on the Rig and records each challenge
 * signal as "verb id". Model writes a ChallengesConfig when ids are given, then resolves a model
 * and calls Init as a new session would. The model binding has no ToSingleton, so each Model call
 * gets a new instance that reads what earlier models saved.
 */
using System.Collections.Generic;
using System.Linq;
using CalsaLio.Challenges.API.Configs;
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Challenges.Implementation.Models;
using CalsaLio.Statistics.API;
using CalsaLio.Statistics.Implementation;
using Host;
using Xunit;

namespace Tests.Rules
{
    public class ChallengesTests : Rig
    {
        private readonly List<string> signals = new List<string>();

        public ChallengesTests()
        {
            binder.Bind<IChallengesModel>().To<ChallengesModel>();
            binder.Bind<ILifetimeStatistics>().To<LifetimeStatistics>().ToSingleton();
            Singletons(typeof(OnChallengeStartedSignal), typeof(OnChallengeCompletedSignal),
                typeof(OnChallengeFailedSignal), typeof(OnChallengeCanceledSignal));
            Get<OnChallengeStartedSignal>().AddListener(id => signals.Add("start " + id));
            Get<OnChallengeCompletedSignal>().AddListener(id => signals.Add("complete " + id));
            Get<OnChallengeFailedSignal>().AddListener(id => signals.Add("fail " + id));
            Get<OnChallengeCanceledSignal>().AddListener(id => signals.Add("cancel " + id));
        }

        // A model as a new session makes it.
        private IChallengesModel Model(bool enabled = true, int gamesToShow = 0, params string[] ids)
        {
            // With no ids the config is left as it was, so the bare Model() call reuses the
            // earlier challenge list.
            if (ids.Length > 0)
            {
                Config<ChallengesConfig>(("isEnabled", enabled), ("gameplaysToFirstShow", gamesToShow),
                    ("challenges", ids.Select(id => Build.Set(new ChallengeConfigData(), ("id", id))).ToList()));
            }
            var model = Get<IChallengesModel>();
            model.Init();
            return model;
        }

        [Fact]
        public void IdsKeepConfigOrderWithoutDuplicates()
        {
            // The second "a" is dropped, so "c" gets index 2.
            var model = Model(ids: new[] { "a", "b", "a", "c" });
            Assert.Equal(new[] { "a", "b", "c" }, model.GetChallengesIds());
            Assert.Equal(2, model.GetChallenge("c").Index);

            // An unknown id still fires the start signal but activates nothing.
            model.Start("x");
            Assert.False(model.IsChallengeActive);
            Assert.False(model.IsCompleted("x"));
            Assert.Equal(new[] { "start x" }, signals);
        }

        [Fact]
        public void OnlyCompletionIsSavedAndEachEndClearsTheActiveChallenge()
        {
            var model = Model(ids: new[] { "a", "b", "c" });
            model.Start("a");
            Assert.Equal("a", model.ActiveChallenge.ConfigData.Id);
            model.Complete();
            model.Start("b");
            model.Fail();
            model.Start("c");
            model.Cancel();
            Assert.False(model.IsChallengeActive);
            Assert.Equal(new[] { "start a", "complete a", "start b", "fail b", "start c", "cancel c" }, signals);

            // A new model sees only the completion of "a". The failure and cancel left no saved
            // state, and the model still counts 1 completed of 3.
            var next = Model();
            Assert.Equal((true, false, false), (next.IsCompleted("a"), next.IsCompleted("b"), next.IsCompleted("c")));
            Assert.Equal((1, 3), (next.CompletedChallengesCount, next.AllChallengesCount));
        }

        [Theory]
        [InlineData(true, 2, false)]
        [InlineData(true, 3, true)]
        [InlineData(false, 3, false)]
        public void ShownOnceEnoughGamesArePlayed(bool enabled, int gamesPlayed, bool shown)
        {
            // The model is shown only when enabled and after at least 3 games: 2 games gives
            // false, 3 gives true, and a disabled model gives false.
            Get<ILifetimeStatistics>().GamesPlayed = gamesPlayed;
            Assert.Equal(shown, Model(enabled, 3, "a").CanBeShown);
        }
    }
}
