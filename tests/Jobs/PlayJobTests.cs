/*
 * Plays the game through HostRun with scripted steps (waits, taps, presses, key presses and
 * "screen" requests) and asserts on the output lines that come back: screen dumps, event lines and
 * the echoed "> " commands. Runs, End and Letters are Lazy plays, so each runs at most once, on
 * first use, and its output is shared by every test that reads it. Their scripts must therefore
 * keep every step those tests rely on, and each Screen(n) index follows the order of the "screen"
 * steps in the script. The remaining tests play scripts of their own. InOrder checks that the
 * listed marker lines appear in that order.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests.Jobs
{
    // Jobs played through the host program; jobs that meet in one play read that play's output.
    public class PlayJobTests
    {
        /// <summary>
        /// One death: a one-second hold, a release and a 9.5 s wait. In J05's timing the "No
        /// thanks" button is on screen by 8.7 s after the release, so the "tap SkipContinueButton"
        /// that follows Death in End and J11 finds it.
        /// </summary>
        private static readonly string[] Death = { "press GameInput", "wait 1", "release GameInput", "wait 9.5" };
        /// <summary>
        /// Five taps on the activator. J13 expects the development list to be on screen after them.
        /// </summary>
        private static readonly string[] FiveTaps = Enumerable.Repeat("tap DevPanelActivator", 5).ToArray();

        /// <summary>
        /// Flattens a mix of single steps and step arrays into one script. A string[] part is
        /// spliced in and any other part is cast to string. For example, S("wait 2", Death, "quit")
        /// gives six steps: "wait 2", the four Death steps, then "quit". A part that is neither a
        /// string nor a string[] throws InvalidCastException.
        /// </summary>
        private static string[] S(params object[] parts) => parts.SelectMany(p => p as string[] ?? new[] { (string)p }).ToArray();

        // A run that dies and is skipped to its end; then a second launch on the same data.
        private static readonly Lazy<(string[] first, string[] second)> Runs = new(() =>
        {
            // Both plays use one data location, so the second launch sees what the first saved:
            // best score 3 in J03, session count 2 in J12.
            var data = HostRun.NewData();
            // First play screens: 0 at launch, 1 in flight after a 0.3 s hold and 1.5 s, 2 three
            // seconds later, 3 after skipping the continue. The second play is a relaunch with one
            // screen.
            return (HostRun.PlayIn(data, "wait 2", "screen", "press GameInput", "wait 0.3", "release GameInput", "wait 1.5", "screen", "wait 3", "screen",
                    "wait 2", "tap SkipContinueButton", "wait 2", "screen", "quit"),
                HostRun.PlayIn(data, "wait 2", "screen"));
        });

        // Settings at launch, a game to its end (links, rater, currency bonus, letters under the leaderboard), a restart (cross promo),
        // a second death, then quit. Screens: 0 launch, 1 about over settings, 2 settings, 3 result, 4 leaderboard,
        // 5 restarted, 6 after the promo click, 7 second death, 8 quit window.
        private static readonly Lazy<string[]> End = new(() => HostRun.Play(S("wait 2", "screen",
            "tap SettingsButton", "wait 0.3", "tap AboutButton", "wait 0.3", "screen", "key Escape", "wait 0.3", "screen",
            "tap ContactButton", "tap AdsConsentToggle", "tap AdsConsentToggle", "key Escape", "wait 0.3",
            Death, "tap SkipContinueButton", "wait 2", "screen",
            "tap RedirectLink(Clone)", "tap RaterButton", "tap CurrencyBonusButton", "wait 1", "tap LettersButton", "tap LeaderboardButton", "wait 0.5", "screen",
            "key Escape", "wait 0.3", "press GameInput", "wait 0.2", "release GameInput", "wait 2", "screen",
            "tap CrossPromoButton", "wait 0.5", "screen", "press GameInput", "wait 1", "release GameInput", "wait 7", "screen",
            "wait 2", "tap QuitButton", "wait 0.3", "screen", "tap CloseApplicationButton", "screen")));

        // A run collecting J and E whose continue offer runs out; T from the free-letter ad; a second run ending with the
        // word ready; the word claimed and its timer sped up. Screens: 0 in play, 1 window 2/3, 2 after the ad, 3 second end,
        // 4 claimed, 5 sped up.
        private static readonly Lazy<string[]> Letters = new(() => HostRun.Play("wait 2", "press GameInput", "wait 0.6", "release GameInput", "wait 2",
            "screen", "wait 10", "tap LettersButton", "wait 0.5", "screen", "tap FreeLetterButton", "wait 0.5", "screen", "key Escape", "wait 0.3",
            "press GameInput", "wait 0.2", "release GameInput", "wait 2", "press GameInput", "wait 0.6", "release GameInput", "wait 12", "screen",
            "tap ClaimRewardButton", "wait 0.5", "screen", "tap BonusWindow(Clone)/CloseButton", "wait 0.3",
            "tap SpeedItUpButton", "wait 0.5", "screen"));

        // The word timer counts the device's clock, so a slow run may show a second less.
        private static int Seconds(string[] screen, string path)
        {
            // Takes the single line that starts with the path followed by a space and a quote, and
            // reads the text between its first pair of quotes. Single throws if no line or more
            // than one line matches. Example: Timer "0:59" gives ["0", "59"].
            var time = screen.Single(l => l.StartsWith(path + " \"")).Split('"')[1].Split(':');
            // Minutes times 60 plus seconds, so "0:59" gives 59 and "1:00" gives 60. Only the
            // first two fields are read.
            return int.Parse(time[0]) * 60 + int.Parse(time[1]);
        }

        /// <summary>
        /// Follows the best score through the Runs plays: 0 at launch, hidden in flight, 3 once the
        /// run ends, and still 3 on the second launch because the shared data keeps it.
        /// </summary>
        [Fact]
        public void J03_ScoreAndBestScore()
        {
            var (first, second) = Runs.Value;
            Assert.Contains("GameplayUI/TopBar/BestScore \"0\"", first.Screen(0));
            Assert.DoesNotContain(first.Screen(1), l => l.StartsWith("GameplayUI/TopBar/BestScore"));
            Assert.Contains("GameplayUI/TopBar/Score \"0\"", first.Screen(1));
            Assert.Contains("GameplayUI/TopBar/Score \"3\"", first.Screen(2));
            Assert.Contains("GameplayUI/TopBar/BestScore \"3\"", first.Screen(3));
            Assert.Contains("GameplayUI/TopBar/BestScore \"3\"", second.Screen(0));
        }

        [Fact]
        public void J05_ContinueAfterFinishedAd()
        {
            // After the release, a screen at 6.6 s and another at 8.7 s. The first shows Continue
            // alone and the second adds "No thanks". After the continue, a 0.5 s hold and a 14 s
            // wait lead to the second death.
            var o = HostRun.Play("wait 2", "press GameInput", "wait 1", "release GameInput", "wait 6.6", "screen", "wait 2.1", "screen",
                "tap ContinueButton", "wait 1", "screen", "press GameInput", "wait 0.5", "release GameInput", "wait 14");
            Assert.Contains("GameplayUI/ContinueButton \"Continue\" [image none] [button]", o.Screen(0));
            Assert.DoesNotContain("GameplayUI/SkipContinueButton \"No thanks\" [button]", o.Screen(0));
            Assert.Contains("GameplayUI/SkipContinueButton \"No thanks\" [button]", o.Screen(1));
            // The second death goes straight to game_finished, with no second offer. The Single
            // check below confirms that the offer event appears once.
            o.InOrder("> tap ContinueButton", "[MoPub] show rewarded android_continue", "[HBI] game_continued ", "[HBI] death_2 ", "[HBI] game_finished ");
            // The continued game keeps its score of 3 and gets the pause button back.
            Assert.Contains("GameplayUI/TopBar/Score \"3\"", o.Screen(2));
            Assert.Contains("GameplayUI/BottomBar/PauseButton \"II\" [button]", o.Screen(2));
            Assert.DoesNotContain(o.Screen(2), l => l.StartsWith("GameplayUI/ContinueButton"));
            Assert.Single(o, l => l.StartsWith("[HBI] continue_button_shown "));
        }

        [Fact]
        public void J05_ContinueTimesOut()
        {
            // In the Letters play, the first run's continue offer is left alone through the 10 s
            // wait, so it expires and the game finishes without a game_continued line.
            Letters.Value.InOrder("[HBI] death_1 ", "[HBI] continue_button_shown ", "[HBI] continue_expired ", "[HBI] game_finished ");
            Assert.DoesNotContain(Letters.Value, l => l.StartsWith("[HBI] game_continued "));
        }

        [Fact]
        public void J06_GameEndAndRestart()
        {
            var o = End.Value;
            // Also checks screen 3 of the Letters play, where the second run ends with the word
            // complete.
            Assert.Contains("Windows/LettersWindow(Clone)/Header \"Word complete!\"", Letters.Value.Screen(3));
            // Pressing after the skip restarts the game: game_restarted comes before game_started.
            // The next death is counted as death_1 again.
            o.InOrder("> tap SkipContinueButton", "[HBI] game_finished ", "> press GameInput", "[HBI] game_restarted ", "[HBI] game_started ", "[HBI] death_1 ");
            // Screen 5 is the restarted game, with the score reset and the tutorial shown again.
            // Screen 7, the second death, offers Continue again.
            Assert.Contains("GameplayUI/TopBar/Score \"0\"", o.Screen(5));
            Assert.Contains("StartTutorial/HoldToFly \"Hold to fly\"", o.Screen(5));
            Assert.Contains("GameplayUI/ContinueButton \"Continue\" [image none] [button]", o.Screen(7));
        }

        [Fact]
        public void J07_Quit()
        {
            // Screen 8 is the quit window. Tapping its close button logs Application.Quit, then
            // the exit event.
            Assert.Contains("Windows/QuitWindow(Clone)/CloseApplicationButton \"Quit\" [button]", End.Value.Screen(8));
            End.Value.InOrder("> tap CloseApplicationButton", "Application.Quit", "[HBI] game_exit_yes ");
            // End has exactly nine "screen" steps, numbered 0 to 8 in its comment. Adding or
            // removing one changes this count and shifts every Screen index that End's tests use.
            Assert.Equal(9, End.Value.Count(l => l == "> screen"));
        }

        [Fact]
        public void J08_AdsPerPhase()
        {
            // Ad lines follow the game phases: banner at launch, removed when play starts, shown
            // again with the continue offer, an interstitial after the skip, a banner, then
            // another interstitial on restart.
            End.Value.InOrder("[MoPub] show banner android_banner", "[HBI] game_started ", "[MoPub] destroy banner android_banner",
                "[HBI] continue_button_shown ", "[MoPub] show banner android_banner", "> tap SkipContinueButton", "[MoPub] show interstitial android_death",
                "[MoPub] show banner android_banner", "[HBI] game_restarted ", "[MoPub] show interstitial android_restart");
            // Exactly two interstitials in End: one after the death and one at restart.
            Assert.Equal(2, End.Value.Count(l => l.StartsWith("[MoPub] show interstitial")));
        }

        [Fact]
        public void J09_SoftCurrencyBonus()
        {
            // The bonus tap plays a rewarded ad and then collects the reward. Soft currency is 0
            // on the result screen (3) and 50 on screen 4, taken after the tap and a 1 s wait.
            End.Value.InOrder("> tap CurrencyBonusButton", "[MoPub] show rewarded android_currency", "[HBI] reward_collected ");
            Assert.Contains("GameplayUI/TopBar/SoftCurrency \"0\"", End.Value.Screen(3));
            Assert.Contains("GameplayUI/TopBar/SoftCurrency \"50\"", End.Value.Screen(4));
        }

        [Fact]
        public void J10_LetterQuest()
        {
            var o = Letters.Value;
            // Letters in collection order: J and E picked up in the first run, T from the
            // free-letter ad.
            Assert.Equal(new[] { "J", "E", "T" }, o.Where(l => l.StartsWith("[HBI] letter_collected ")).Select(l => l.Param("letter")));
            // Three slots; the empty one is a placeholder with its text hidden.
            Assert.Equal(3, o.Screen(0).Count(l => l == "GameplayUI/LettersWidget/Letter(Clone) [image none]"));
            // l[^2..^1] takes the character just before the closing quote. For ".../Char \"J\""
            // that gives "J", so this reads only one-character letters.
            Assert.Equal(new[] { "J", "E" }, o.Screen(0).Where(l => l.StartsWith("GameplayUI/LettersWidget/Letter(Clone)/Char")).Select(l => l[^2..^1]));
            // The window count is 2 / 3 before the free letter and 3 / 3 after it.
            Assert.Contains("Windows/LettersWindow(Clone)/Count \"2 / 3\"", o.Screen(1));
            o.InOrder("> tap FreeLetterButton", "[MoPub] show rewarded android_freeletter", "[HBI] letter_collected ");
            Assert.Contains("Windows/LettersWindow(Clone)/Count \"3 / 3\"", o.Screen(2));
            // The claim event carries the whole word as its last parameter.
            Assert.EndsWith("word=JET", o.Line("[HBI] word_claimed "));
            // Claiming pays 200 and the top bar shows 200, because the play started with none.
            Assert.Contains("Windows/BonusWindow(Clone)/Amount \"200\"", o.Screen(4));
            Assert.Contains("GameplayUI/TopBar/SoftCurrency \"200\"", o.Screen(4));
            // Word timer on the button right after the claim. It must read 58 to 60 s, a range
            // that allows for the clock running during the play.
            var timer = Seconds(o.Screen(4), "GameplayUI/LettersButton/Timer");
            Assert.InRange(timer, 58, 60);
            o.InOrder("> tap SpeedItUpButton", "[MoPub] show rewarded android_speedupwordtimer");
            // Speeding up takes 30 s off, with one more second allowed for the clock. For example,
            // a timer of 59 must read 28 or 29 in the letters window.
            Assert.InRange(Seconds(o.Screen(5), "Windows/LettersWindow(Clone)/TimerContainer/Timer"), timer - 31, timer - 30);
        }

        [Fact]
        public void J11_Challenges()
        {
            // Ends one game, restarts, opens challenges within a second, opens an item and starts
            // it. It then pauses and retries, dies, skips the continue and taps OK. Screens: 0
            // list, 1 popup, 2 paused, 3 failed, 4 back at the list.
            var o = HostRun.Play(S("wait 2", Death, "tap SkipContinueButton", "wait 2", "press GameInput", "wait 0.2", "release GameInput", "wait 1",
                "tap ChallengesButton", "wait 0.5", "screen", "tap ChallengeItem(Clone)", "wait 0.5", "screen", "tap StartButton", "wait 0.5",
                "press GameInput", "wait 1", "release GameInput", "wait 1", "tap PauseButton", "wait 0.5", "screen", "tap PauseRetryButton", "wait 1",
                Death, "tap SkipContinueButton", "wait 1", "screen", "tap FailOkButton", "wait 0.5", "screen"));
            // The list holds three challenges and none are completed. The opened one is "Score
            // 10".
            Assert.Equal(3, o.Screen(0).Count(l => l.StartsWith("Windows/ChallengesWindow(Clone)/Items/ChallengeItem(Clone)/Index")));
            Assert.Contains("Windows/ChallengesWindow(Clone)/Counter \"0/3\"", o.Screen(0));
            Assert.Contains("Windows/ChallengePopup(Clone)/Name \"Score 10\"", o.Screen(1));
            Assert.Contains("Windows/ChallengePopup(Clone)/PauseRetryButton \"Retry\" [button]", o.Screen(2));
            // The retry starts the same challenge again, so challenge_start appears twice. The
            // death then shows the fail popup.
            o.InOrder("> tap StartButton", "[HBI] challenge_start ", "> tap PauseRetryButton", "[HBI] challenge_start ", "[HBI] death_1 ", "[HBI] challenge_fail_show ");
            Assert.Contains("Windows/ChallengePopup(Clone)/FailOkButton \"OK\" [button]", o.Screen(3));
            // A failed challenge leaves the counter at 0/3.
            Assert.Contains("Windows/ChallengesWindow(Clone)/Counter \"0/3\"", o.Screen(4));
        }

        [Fact]
        public void J12_AnalyticsSharedParameters()
        {
            var (first, second) = Runs.Value;
            // Reads four shared parameters from one event line, in a fixed order.
            string[] Shared(string line) => new[] { "sku", "sessions", "games", "best_score" }.Select(k => line.Param(k)).ToArray();
            // First launch: session 1, no games, best 0. game_started already counts the game that
            // is starting.
            Assert.Equal(new[] { "jetpackjump", "1", "0", "0" }, Shared(first.Line("[HBI] launch ")));
            Assert.Equal(new[] { "jetpackjump", "1", "1", "0" }, Shared(first.Line("[HBI] game_started ")));
            // Second launch on the same data: session 2, one game, best 3. The nickname is the
            // same as in the first launch.
            Assert.Equal(new[] { "jetpackjump", "2", "1", "3" }, Shared(second.Line("[HBI] launch ")));
            Assert.Equal(first.Line("[HBI] launch ").Param("nickname"), second.Line("[HBI] launch ").Param("nickname"));
        }

        [Fact]
        public void J13_DevelopmentPanel()
        {
            // Fresh data, so clearing the prefs here touches no other play. Path.Combine below
            // treats the data value as a folder.
            var data = HostRun.NewData();
            // Screens: 0 after the five taps, 1 after adding currency, turning on the FPS counter
            // and hiding the top bar, 2 after showing the top bar again and logging the configs.
            var o = HostRun.PlayIn(data, S("wait 2", FiveTaps, "wait 0.2", "screen", "tap Add soft currency", "tap Toggle fps counter",
                "tap Toggle Top Bar Visibility", "wait 0.5", "screen", "tap Toggle Top Bar Visibility", "tap Log configs", "wait 0.2", "screen",
                "tap Clear player prefs and quit"));
            Assert.Contains("Development/DevButtons(Clone)/List/God mode ON/Title \"God mode ON\"", o.Screen(0));
            Assert.Contains("Development/FPSCounter(Clone) \"FPS: 60\"", o.Screen(1));
            // Screen 1 has the top bar hidden. Screen 2 shows it again, with the 1000 soft
            // currency added by the earlier tap.
            Assert.DoesNotContain(o.Screen(1), l => l.StartsWith("GameplayUI/TopBar"));
            Assert.Contains("GameplayUI/TopBar/SoftCurrency \"1000\"", o.Screen(2));
            o.InOrder("> tap Log configs", "JetpackJumpCustomConfig: {");
            Assert.Contains("Development/ConfigsWindow(Clone)/Content/ConfigButton(Clone)/Label \"JetpackJumpCustomConfig ▼\"", o.Screen(2));
            o.InOrder("> tap Clear player prefs and quit", "Application.Quit");
            // After "Clear player prefs and quit", the prefs file in this play's data folder holds
            // an empty JSON object.
            Assert.Equal("{}", File.ReadAllText(Path.Combine(data, "playerprefs.json")));
        }

        [Fact]
        public void J14_CrossPromo()
        {
            // No cross promo on the first result screen (3). On the restarted screen (5) it shows
            // one app icon. After the click it opens a link for that app, and screen 6 shows a
            // different app.
            Assert.DoesNotContain(End.Value.Screen(3), l => l.StartsWith("GameplayUI/CrossPromoButton"));
            Assert.Contains("GameplayUI/CrossPromoButton/Icon [image com.example.skyhop]", End.Value.Screen(5));
            End.Value.InOrder("> tap CrossPromoButton", "OpenURL: https://app.appsflyer.com/com.example.skyhop?");
            Assert.Contains("GameplayUI/CrossPromoButton/Icon [image com.example.tunnelrun]", End.Value.Screen(6));
        }

        [Fact]
        public void J15_RedirectLinks()
        {
            // The result screen shows three redirect icons, in the order Website, Facebook, Store.
            Assert.Equal(new[] { "Website", "Facebook", "Store" }.Select(i => $"GameplayUI/RedirectLinks/RedirectLink(Clone)/Icon [image {i}]"),
                End.Value.Screen(3).Where(l => l.StartsWith("GameplayUI/RedirectLinks/RedirectLink(Clone)/Icon")));
            End.Value.InOrder("> tap RedirectLink(Clone)", "OpenURL: https://example.com");
            // Redirect links appear on neither the launch screen nor the restarted screen.
            Assert.DoesNotContain(End.Value.Screen(0), l => l.Contains("RedirectLink"));
            Assert.DoesNotContain(End.Value.Screen(5), l => l.Contains("RedirectLink"));
        }

        [Fact]
        public void J16_Rater()
        {
            // The rate button is absent at launch and present on the result screen. Its tap opens
            // the game's store page.
            Assert.DoesNotContain("GameplayUI/RaterButton \"Rate us\" [button]", End.Value.Screen(0));
            Assert.Contains("GameplayUI/RaterButton \"Rate us\" [button]", End.Value.Screen(3));
            End.Value.InOrder("> tap RaterButton", "OpenURL: https://play.google.com/store/apps/details?id=com.example.jetpackjump");
        }

        [Fact]
        public void J17_Leaderboard()
        {
            // The leaderboard button is on the result screen (3) and the restarted screen (5).
            foreach (var n in new[] { 3, 5 }) Assert.Contains("GameplayUI/BottomBar/LeaderboardButton \"Leaderboard\" [button]", End.Value.Screen(n));
            const string rows = "Windows/LeaderboardWindow(Clone)/Rows/Row(Clone)/";
            // Strips the row prefix. The sequence must then be exactly these four lines, so the
            // board holds a single row.
            var row = End.Value.Screen(4).Where(l => l.StartsWith(rows)).Select(l => l.Substring(rows.Length));
            var launch = End.Value.Line("[HBI] launch ");
            // That row is the player: place 1, score 3, and the nickname and avatar number that
            // the launch event reports.
            Assert.Equal(new[] { "Place \"1\"", $"Nickname \"{launch.Param("nickname")}\"", "Score \"3\"", $"Avatar [image avatar{launch.Param("avatar_id")}]" }, row);
        }

        [Fact]
        public void J18_Settings()
        {
            // Screen 1 is the about window opened over settings.
            Assert.Contains("Windows/AboutWindow(Clone)/Text \"A jetpack runner.\"", End.Value.Screen(1));
            // Contact opens the mail link before its event. The consent toggle reports off on its
            // first tap and on on its second.
            End.Value.InOrder("> tap AboutButton", "[HBI] about_clicked ", "> tap ContactButton", "OpenURL: mailto:support@example.com",
                "[HBI] contact_support_clicked ", "> tap AdsConsentToggle", "[HBI] personalized_ads_turned_off ", "> tap AdsConsentToggle",
                "[HBI] personalized_ads_turned_on ");
        }

        [Fact]
        public void J20_BackButton()
        {
            // Escape closes only the topmost window. After the about window closes, settings stays
            // open (screen 2). Settings is gone by the result screen (3).
            End.Value.InOrder("> key Escape", "[HBI] about_closed ");
            Assert.DoesNotContain(End.Value.Screen(2), l => l.StartsWith("Windows/AboutWindow"));
            Assert.Contains("Windows/SettingsWindow(Clone)/AboutButton \"About\" [button]", End.Value.Screen(2));
            Assert.DoesNotContain(End.Value.Screen(3), l => l.StartsWith("Windows/SettingsWindow"));
            // The leaderboard opened over the letters window. After Escape, screen 5 has no
            // leaderboard but still shows the letters window.
            Assert.Contains(End.Value.Screen(4), l => l.StartsWith("Windows/LettersWindow"));
            Assert.DoesNotContain(End.Value.Screen(5), l => l.StartsWith("Windows/LeaderboardWindow"));
            Assert.Contains(End.Value.Screen(5), l => l.StartsWith("Windows/LettersWindow"));
        }

        [Fact]
        public void J23_RunnerVisuals()
        {
            var first = Runs.Value.first;
            // The tutorial text is shown before the first press. In flight it is gone and a "+2"
            // combo label shows.
            Assert.Contains("StartTutorial/HoldToFly \"Hold to fly\"", first.Screen(0));
            Assert.DoesNotContain(first.Screen(1), l => l.StartsWith("StartTutorial"));
            Assert.Contains("PointComboCounter/ComboLabel(Clone)/ComboText \"+2\"", first.Screen(1));
            // The color switcher logs cyan before blue during the first run.
            first.InOrder("Material color switcher RGBA(0.000, 1.000, 1.000, 1.000)", "Material color switcher RGBA(0.000, 0.000, 1.000, 1.000)");
        }
    }
}
