/*
 * Unloads the Splash scene if it is loaded and additively loads GameplayUI; neither operation is
 * awaited, so the command finishes immediately.
 */
using CalsaLio.Configuration;
using CalsaLio.Strange;
using CalsaLio.Utils;
using CalsaLio.Windows.Factory;
using UnityEngine.SceneManagement;

namespace CalsaLio.Loader
{
    public class LoadGameplayUICommand : HCommand
    {
        public override void Execute()
        {
            if (SceneManager.GetSceneByName("Splash").isLoaded)
            {
                SceneManager.UnloadSceneAsync("Splash");
            }
            SceneManager.LoadSceneAsync("GameplayUI", LoadSceneMode.Additive);
        }
    }
}
