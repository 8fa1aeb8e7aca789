/*
 * Checks whether a scene of the given name is loaded; an unknown name gives false.
 */
using UnityEngine.SceneManagement;

namespace CalsaLio.Utils
{
    public static class SceneUtils
    {
        public static bool IsSceneLoaded(string sceneName)
        {
            return SceneManager.GetSceneByName(sceneName).isLoaded;
        }
    }
}
