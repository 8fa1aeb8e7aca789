/*
 * Binds a ready-flag ads model, the continue timer, gameplay and session statistics and the
 * game-end model as singletons, and counts the lost, end and continue signals and the timer
 * updates and completions. A loss goes through TryEndGame. The game-end rule either offers a
 * continue by turning the timer on or ends the game. The timer's progress is read from percents.
 */
using System.Collections.Generic;
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Core.Models;
using CalsaLio.Core.Signals;
using CalsaLio.GameplayUI.Continue;
using CalsaLio.Statistics.API;
using CalsaLio.Statistics.Commands;
using CalsaLio.Statistics.Implementation;
using UnityEngine;
using Xunit;

namespace Tests.Rules
{
    public class ContinueTests : Rig
    {
        private readonly Ads ads = new Ads();
        private readonly List<float> percents = new List<float>();
        /// <summary>
        /// Counts of lost, end, continue and timer-complete signals, each raised once per signal.
        /// </summary>
        private int lost, ended, continued, completed;

        public ContinueTests()
        {
            binder.Bind<IFullscreenAdsModel>().ToValue(ads);
            binder.Bind<IContinueTimerModel>().To<ContinueTimerModel>().ToSingleton();
            binder.Bind<IGameplayStatistics>().To<GameplayStatistics>().ToSingleton();
            binder.Bind<ISessionStatistics>().To<SessionStatistics>().ToSingleton();
            binder.Bind<IGameEndModel>().To<GameEndModel>().ToSingleton();
            Singletons(typeof(GameLostSignal), typeof(GameEndSignal), typeof(GameContinueSignal),
                typeof(OnContinueStartSignal), typeof(OnContinueUpdateSignal), typeof(OnContinueCompleteSignal));
            // The statistics command is bound to the loss, so the duration is measured before the rule reads it.
            Get<GameLostSignal>().AddListener(() => { lost++; Run<GameLostStatisticsCommand>(); });
            Get<GameEndSignal>().AddListener(() => ended++);
            Get<GameContinueSignal>().AddListener(() => continued++);
            // Each update adds its CountdownPercent, and percents[^1] reads the latest one.
            Timer.OnUpdate.AddListener(progress => percents.Add(progress.CountdownPercent));
            Timer.OnComplete.AddListener(() => completed++);
        }

        private IContinueTimerModel Timer => Get<IContinueTimerModel>();

        public override void Dispose()
        {
            Timer.StopTimer();
            base.Dispose();
        }

        private void Init(float visibleTime = 5, bool adEnabled = true)
        {
            // Continue needs at least 30 s of play. The offer is visible for 5 s unless a test
            // passes another value.
            Config<ContinueAdConfig>(("buttonVisibleTime", visibleTime), ("buttonMinGameplayTime", 30f), ("isAdEnabled", adEnabled));
            Timer.Init();
        }

        private void PlayAndLose(float seconds)
        {
            // Advances play time by the given seconds, then loses with the reason "hit".
            Engine.Run(seconds);
            Get<IGameEndModel>().TryEndGame("hit");
        }

        /// <summary>
        /// Cases: 31 s with the ad on and ready is offered. 29 s is under the 30 s minimum, so the
        /// game ends. An ad that is off or not ready also ends the game.
        /// </summary>
        [Theory]
        [InlineData(31, true, true, true)]
        [InlineData(29, true, true, false)]
        [InlineData(31, false, true, false)]
        [InlineData(31, true, false, false)]
        public void LossOffersContinueOnlyAfterMinTimeWithAdEnabledAndReady(float seconds, bool adEnabled, bool ready, bool offered)
        {
            Init(adEnabled: adEnabled);
            ads.ready = ready;
            Get<IGameplayStatistics>().StartGame();
            PlayAndLose(seconds);

            // Every case loses once, and ended is 1 exactly when no continue is offered.
            Assert.Equal((1, offered ? 0 : 1, offered), (lost, ended, Timer.IsOn));
            Assert.Equal((1, "hit"), (Get<IGameEndModel>().DeathsDuringGameplayCount, Get<IGameEndModel>().DeathReason));
        }

        [Fact]
        public void ContinueIsOfferedOncePerReset()
        {
            Init();
            Get<IGameplayStatistics>().StartGame();
            PlayAndLose(31);
            // The first loss is continued. The second, 31 s later in the same game, ends the game:
            // 2 losses, 1 continue, 1 end, 2 deaths.
            Timer.Continue();
            Get<IGameplayStatistics>().ResumeClock();
            PlayAndLose(31);
            Assert.Equal((2, 1, 1, 2), (lost, continued, ended, Get<IGameEndModel>().DeathsDuringGameplayCount));

            // Reset allows a new offer, so the next game's loss turns the timer on and ended stays
            // 1.
            Timer.Reset();
            Get<IGameplayStatistics>().StartGame();
            PlayAndLose(31);
            Assert.True(Timer.IsOn);
            Assert.Equal(1, ended);
        }

        [Fact]
        public void TimerCountsUnscaledTimeCompletesOnceAndStaysOffUntilReset()
        {
            Init(visibleTime: 1);
            // With the time scale at 0 the timer still advances. Half of a 1 s window gives about
            // 0.5.
            Time.timeScale = 0;
            try
            {
                Assert.True(Timer.TryStartTimer());
                Assert.False(Timer.TryStartTimer());
                Engine.Run(0.5f);
                Assert.InRange(percents[^1], 0.45f, 0.55f);
                Assert.Equal(0, completed);
                // 0.5 + 0.6 = 1.1 s passes the 1 s window, so the timer completes once, the last
                // percent is 0 and the timer is off.
                Engine.Run(0.6f);
            }
            finally
            {
                // The time scale is static, so it is restored even if an assert fails.
                Time.timeScale = 1;
            }
            Assert.Equal((1, 0f, false), (completed, percents[^1], Timer.IsOn));
            // The timer cannot start again until Reset. After Reset it starts at a full 1.
            Assert.False(Timer.TryStartTimer());

            Timer.Reset();
            Assert.True(Timer.TryStartTimer());
            Assert.Equal(1f, percents[^1]);
        }

        [Fact]
        public void StoppedTimerResumesWithItsElapsedTime()
        {
            Init(visibleTime: 1);
            Timer.TryStartTimer();
            Engine.Run(0.5f);
            // Stopped at 0.5 s, the timer does not complete during 2 s stopped. On restart it
            // keeps its elapsed time, so 0.6 s more passes the 1 s window.
            Timer.StopTimer();
            Engine.Run(2);
            Assert.Equal(0, completed);

            Assert.True(Timer.TryStartTimer());
            Engine.Run(0.6f);
            Assert.Equal(1, completed);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ContinueOrSkipFiresItsSignalAndStopsTheTimer(bool skip)
        {
            Init(visibleTime: 1);
            Timer.TryStartTimer();
            // Either call stops the timer. The 1.5 s run goes past the 1 s window with no
            // completion.
            if (skip) Timer.Skip();
            else Timer.Continue();
            Engine.Run(1.5f);

            // Skip raises the end signal and continue raises the continue signal. In both cases
            // the timer stays off and cannot restart.
            Assert.Equal((skip ? 0 : 1, skip ? 1 : 0, 0, false), (continued, ended, completed, Timer.IsOn));
            Assert.False(Timer.TryStartTimer());
        }
    }
}
