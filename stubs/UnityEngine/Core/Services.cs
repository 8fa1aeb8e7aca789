// Stand-in for Unity's Time, Debug, Application, Screen, Resources, platform enums and inspector attributes, as on an Android development build.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static double t, ut, ft, level;
        internal static int frames;
        internal static bool fixedStep;
        static float dt, udt;

        internal static void Advance()
        {
            frames++;
            // Every frame adds exactly 1/60 s of unscaled time, whatever real time passed, while
            // Unity measures the real frame time; with timeScale 0.5, deltaTime is about 0.00833.
            udt = 1 / 60f;
            dt = udt * timeScale;
            ut += udt;
            t += dt;
        }

        public static float deltaTime => fixedStep ? fixedDeltaTime : dt;
        public static float unscaledDeltaTime => udt;
        public static float time => (float)(fixedStep ? ft : t);
        public static float unscaledTime => (float)ut;
        public static float timeSinceLevelLoad => (float)(t - level);
        public static int frameCount => frames;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1;
    }

    public static class Debug
    {
        /// <summary>
        /// Always true here, while Unity gives false in a non-development build.
        /// </summary>
        public static bool isDebugBuild => true;
        /// <summary>
        /// Every message goes to standard output, with a "WARNING: " or "ERROR: " text prefix in
        /// place of Unity's log type.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message ?? "Null");
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => Log("WARNING: " + message);
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogError(object message) => Log("ERROR: " + message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));

        public static void LogException(Exception exception)
        {
            LogError($"{exception.GetType().Name}: {exception.Message}");
            Console.Error.WriteLine(exception);
        }
    }

    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11 }
    public enum KeyCode { Escape = 27 }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isEditor => false;
        public static string identifier => "com.example.jetpackjump";
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>
        /// The folder comes from the GAME_DATA_PATH environment variable when that is set and not
        /// empty, and otherwise from a folder under the user profile, while Unity picks a folder
        /// for the platform and the app.
        /// </summary>
        public static string persistentDataPath =>
            Environment.GetEnvironmentVariable("GAME_DATA_PATH") is string p && p.Length > 0
                ? p : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".jetpackjump");

        /// <summary>
        /// This only prints the URL, while Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            PlayerPrefs.Save();
            Engine.Quitting = true;
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// The value is only stored and has no effect, while Unity applies it to the device.
        /// </summary>
        public static int sleepTimeout { get; set; }
        /// <summary>
        /// The size is a fixed portrait one, while Unity reports the real screen or window size in
        /// pixels.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> reg = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            if (!reg.TryGetValue(path, out var o) || !(o is T t) || !t) return null;
            t.unloaded = false;
            return t;
        }

        // Every loaded object: assets, prefabs, scene objects (active or not), runtime copies.
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Engine.live.OfType<T>().Where(o => !o.dead && !o.unloaded).ToArray();

        // Drops the asset from memory; the next Load brings it back.
        public static void UnloadAsset(Object assetToUnload) => assetToUnload.unloaded = true;
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type[] types;
        public RequireComponent(Type requiredComponent) { types = new[] { requiredComponent }; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { types = new[] { requiredComponent, requiredComponent2 }; }
    }
}
