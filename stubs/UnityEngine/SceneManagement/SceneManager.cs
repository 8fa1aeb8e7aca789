// Stand-in for UnityEngine.SceneManagement: scenes built by the host's registered builders (see Engine); async loads finish at a frame's end.
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal readonly SceneData d;
        internal Scene(SceneData data) { d = data; }
        public bool isLoaded => d != null && d.loaded;
    }

    public static class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        internal static void Loaded(SceneData d, LoadSceneMode mode) => sceneLoaded?.Invoke(new Scene(d), mode);

        // Loads at once (Unity waits for the next frame); the host uses it to start.
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => Engine.Load(sceneName, mode, false);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => Engine.Load(sceneName, mode, true);
        public static AsyncOperation UnloadSceneAsync(string sceneName) => Engine.UnloadAsync(GetSceneByName(sceneName).d);
        public static Scene GetSceneByName(string name) => new Scene(Engine.scenes.FirstOrDefault(s => s.name == name));
        public static Scene GetActiveScene() => new Scene(Engine.active);

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded) return false;
            Engine.active = scene.d;
            return true;
        }
    }
}
