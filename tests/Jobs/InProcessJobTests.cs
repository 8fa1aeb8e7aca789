/*
 * Boots the host inside this process with a play script, then reads its live objects by reflection
 * to check state that the printed lines cannot show: launch scenes and consent, a run's physics
 * and score, pause, UI fonts and colours, theme colours, the database entries and a data clear.
 * Later Play calls go on in the same host, so each check sees the state and output piled up by
 * every step before it. The helpers turn reflected member chains into floats and read database
 * values.
 */
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests.Jobs
{
    // Jobs whose result is state rather than printed lines: the host booted in-process, then its objects read.
    public class InProcessJobTests
    {
        /// <summary>
        /// A script that starts a run, keeps input held for one second, lets the run end and skips
        /// on. The theme, database and clear-data tests start from this finished game.
        /// </summary>
        private static readonly string[] GameEnd = { "wait 2", "press GameInput", "wait 1", "release GameInput", "wait 9.5", "tap SkipContinueButton", "wait 1" };

        /// <summary>
        /// Reads each member of the path in turn from the one before, with no arguments, so Call
        /// finds a property or field, and casts the last value to float. For example, body,
        /// "velocity", "x" gives body.velocity.x.
        /// </summary>
        private static float F(InProcessHost host, object target, params string[] path) =>
            (float)path.Aggregate(target, (o, member) => host.Call(o, member));

        /// <summary>
        /// Blocks on the task from GetValueAsync and returns its snapshot's Value. The tests below
        /// expect null for a path with no data.
        /// </summary>
        private static object Value(InProcessHost host, object query) => host.Call(host.Call(host.Call(query, "GetValueAsync"), "Result"), "Value");

        /// <summary>
        /// The database type here is the one loaded into the host's own context, so the reference
        /// reaches that play's data alone.
        /// </summary>
        private static object Reference(InProcessHost host, string path) =>
            host.Call(host.Call(host.Type("Firebase.Database.FirebaseDatabase"), "DefaultInstance"), "GetReference", path);

        [Fact]
        public void J01_Launch()
        {
            using var host = new InProcessHost("wait 2");
            // The core context maps and signs in before the launch event is logged, and the
            // gameplay UI context maps only after it.
            host.Output.InOrder("[CoreContext] mapBindings()", "[ConnectionMonitor] Status: online.", "[SignInAuthCommand] Auth provider: anonymous.",
                "[LettersModel] initalizing...", "[HBI] launch ", "[GameplayUIContext] mapBindings()", "[HBI] launch_opened ");
            bool Loaded(string scene) => (bool)host.Call(host.Call(host.Type("UnityEngine.SceneManagement.SceneManager"), "GetSceneByName", scene), "isLoaded");
            // After launch the splash scene is gone, and the core, gameplay UI and gameplay scenes
            // stay loaded together.
            Assert.Equal((true, true, true, false), (Loaded("Core"), Loaded("GameplayUI"), Loaded("Gameplay"), Loaded("Splash")));
            // Ads consent is granted and its key is kept in the player prefs.
            Assert.True((bool)host.Call(host.Type("CalsaLio.GDPR.API.PlayerConsents"), "GetAdsConsent"));
            Assert.True((bool)host.Call(host.Type("UnityEngine.PlayerPrefs"), "HasKey", "CalsaLio.GDPR.consent"));
        }

        [Fact]
        public void J02_ARun()
        {
            using var host = new InProcessHost("wait 2", "press GameInput", "wait 0.3");
            var player = host.Find("Player(Clone)");
            var body = host.Component(player, "UnityEngine.Rigidbody2D");
            // The horizontal speed is 5 to three decimal places, and holding input makes the
            // player rise.
            Assert.Equal(5f, F(host, body, "velocity", "x"), 3);
            Assert.True(F(host, body, "velocity", "y") > 0);
            // A pickups section has been spawned ahead of the player.
            Assert.True(F(host, host.Find("PickupsSection(Clone)"), "transform", "position", "x") > F(host, player, "transform", "position", "x"));
            // Play continues the same host, so after the release the player falls.
            host.Play("release GameInput", "wait 0.5");
            Assert.True(F(host, body, "velocity", "y") < 0);
            host.Play("wait 3");
            host.Output.InOrder("> press GameInput", "[HBI] game_started ", "[HBI] death_1 ");
            // Given a Type, Call reads the static Score. After the death the run has scored 3.
            Assert.Equal(3f, F(host, host.Type("H.Games.JetpackJump.Game.ScoreController"), "Score"));
            Assert.DoesNotContain(host.Output, l => l.StartsWith("ERROR"));
        }

        [Fact]
        public void J04_PauseAndResume()
        {
            using var host = new InProcessHost("wait 2", "press GameInput", "wait 0.5", "release GameInput");
            var player = host.Find("Player(Clone)");
            var body = host.Component(player, "UnityEngine.Rigidbody2D");
            // The vertical speed and position are taken just before the pause, so the checks below
            // can compare against them.
            var (vy, x) = (F(host, body, "velocity", "y"), F(host, player, "transform", "position", "x"));
            host.Play("tap PauseButton", "wait 2", "screen");
            // While paused the body neither falls nor moves forward.
            Assert.Equal((0f, x), (F(host, body, "velocity", "y"), F(host, player, "transform", "position", "x")));
            host.Play("tap ResumeButton", "wait 0.05", "screen");
            // Resumed with the velocity it had, less the gravity of the frames since.
            Assert.InRange(F(host, body, "velocity", "y"), vy - 1, vy);
            // The first dump follows the pause and shows Resume without the pause button, and the
            // second dump, after resuming, shows the pause button again.
            Assert.Contains("GameplayUI/ResumeButton \"Resume\" [button]", host.Output.Screen(0));
            Assert.DoesNotContain("GameplayUI/BottomBar/PauseButton \"II\" [button]", host.Output.Screen(0));
            Assert.Contains("GameplayUI/BottomBar/PauseButton \"II\" [button]", host.Output.Screen(1));
            // Losing focus pauses the game as well: the pause event is logged and Resume is shown
            // in the third dump.
            host.Play("focus false", "wait 0.5", "screen");
            host.Output.InOrder("> focus false", "[HBI] game_paused ");
            Assert.Contains("GameplayUI/ResumeButton \"Resume\" [button]", host.Output.Screen(2));
        }

        [Fact]
        public void J19_UIColourAndFont()
        {
            using var host = new InProcessHost("wait 2");
            var title = host.Component(host.Find("Title"), "UnityEngine.UI.Text");
            // The title uses the font asset named "font", in the colour (0.91, 0.22, 0.27).
            Assert.Equal("font", host.Call(host.Call(title, "font"), "name"));
            Assert.Equal((0.91f, 0.22f, 0.27f), (F(host, title, "color", "r"), F(host, title, "color", "g"), F(host, title, "color", "b")));
        }

        [Fact]
        public void J23_ThemesFadeFullyAndFollowARestartAndRocksFloat()
        {
            using var host = new InProcessHost(GameEnd);
            var scene = host.Type("Host.GameplayScene");
            // Reads the two theme colours and the glow's emission colour from the gameplay scene's
            // materials, as text.
            string Colours() => string.Join(" ", new[] { ("theme", "_Color1"), ("theme", "_Color2"), ("glow", "_EmisColor") }
                .Select(m => host.Call(host.Call(scene, m.Item1), "GetColor", m.Item2)));
            // After one finished game this second theme is shown. Starting a new run brings the
            // other set, and once that run ends the second set returns.
            const string second = "RGBA(0.000, 1.000, 1.000, 1.000) RGBA(0.000, 0.000, 1.000, 1.000) RGBA(1.000, 0.000, 1.000, 1.000)";
            Assert.Equal(second, Colours());
            host.Play("press GameInput", "wait 0.2", "release GameInput", "wait 0.5");
            Assert.Equal("RGBA(1.000, 1.000, 1.000, 1.000) RGBA(0.000, 1.000, 0.000, 1.000) RGBA(1.000, 1.000, 0.000, 1.000)", Colours());
            host.Play("press GameInput", "wait 1", "release GameInput", "wait 9");
            Assert.Equal(second, Colours());

            var rock = host.Find("Rock");
            var start = host.Call(host.Component(rock, "H.Games.JetpackJump.Common.MoveOnSin"), "startPosition");
            var at = host.Call(host.Call(rock, "transform"), "localPosition");
            // The rock stays within 1 of its start height, but its z has moved away from the
            // start.
            Assert.InRange(F(host, at, "y"), F(host, start, "y") - 1, F(host, start, "y") + 1);
            Assert.NotEqual(F(host, start, "z"), F(host, at, "z"));
        }

        [Fact]
        public void J21_ConnectionMonitorAndDatabasePaths()
        {
            using var host = new InProcessHost(GameEnd);
            Assert.Contains("[ConnectionMonitor] Status: online.", host.Output);
            var uid = (string)host.Call(host.Core("CalsaLio.Auth.IAuthService"), "UserID");
            // The finished run's score of 3 is stored under this user's ID, beside the nickname
            // that was logged at launch.
            Assert.Equal(3L, Value(host, Reference(host, $"Leaderboards/jetpackjump/{uid}/Score")));
            Assert.Equal(host.Output.Line("[HBI] launch ").Param("nickname"), Value(host, Reference(host, $"Leaderboards/jetpackjump/{uid}/Nickname")));
            // The nested type is named with '+'. The top ten players hold this user alone.
            var top = host.Call(host.Call(host.Call(host.Type("CalsaLio.Database.DB+Leaderboard"), "TopPlayers", 10), "GetValueAsync"), "Result");
            Assert.Equal(new[] { uid }, ((IEnumerable)host.Call(top, "Children")).Cast<object>().Select(c => (string)host.Call(c, "Key")));
        }

        [Fact]
        public void J22_ClearData()
        {
            using var host = new InProcessHost(GameEnd);
            // A file is written into the data folder before the clear, so the test can see that
            // the folder gets emptied.
            File.WriteAllText(Path.Combine(host.Data, "framework.dat"), "saved");
            var ticks = 0;
            // The coroutine counts the frames it runs in, so if ticks stays unchanged after the
            // clear, the coroutines were stopped.
            IEnumerator Count() { for (; ; ticks++) yield return null; }
            host.Call(host.Type("CalsaLio.Utils.CoroutineManager"), "StartCoroutine", Count());
            var auth = host.Core("CalsaLio.Auth.IAuthService");
            var entry = Reference(host, "Leaderboards/jetpackjump/" + host.Call(auth, "UserID"));
            Assert.NotNull(Value(host, entry));

            // The clear is started by dispatching the signal bound in the core context, as the
            // game itself would.
            host.Call(host.Core("CalsaLio.Settings.ClearData.ClearDataSignal"), "Dispatch");
            var stoppedAt = ticks;
            host.Play("wait 0.5", "screen");

            // The folder was emptied before the prefs were saved into it; the prefs are empty.
            Assert.Equal(new[] { "playerprefs.json" }, Directory.GetFiles(host.Data).Select(Path.GetFileName));
            Assert.Equal("{}", File.ReadAllText(Path.Combine(host.Data, "playerprefs.json")));
            Assert.Equal(stoppedAt, ticks);
            // The leaderboard entry is deleted and the user is signed out.
            Assert.Null(Value(host, entry));
            Assert.Null(host.Call(auth, "UserID"));
            // The models were reset after the prefs: the shown best score is the cleared one.
            Assert.Equal(0, host.Call(host.Core("CalsaLio.Score.IScoreModel"), "CurrentScore"));
            Assert.Contains("GameplayUI/TopBar/BestScore \"0\"", host.Output.Screen(0));
        }
    }
}
