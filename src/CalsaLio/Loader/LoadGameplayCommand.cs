/*
 * Loads the Gameplay scene additively while the async loader is shown, unloading any copy that is
 * already loaded first. Retain keeps the command alive while the coroutine runs. Once the scene is
 * made active and the loader hidden, the command is released and the scene-loaded signal is
 * dispatched.
 */
using CalsaLio.AsyncLoader;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;
using CalsaLio.Utils;
using UnityEngine.SceneManagement;

namespace CalsaLio.Loader
{
    public class LoadGameplayCommand : HCommand
    {
        [Inject]
        private IAsyncLoaderModel asyncLoader { get; set; }

        [Inject]
        private GameSceneLoadedSignal gameSceneLoaded { get; set; }

        public override void Execute()
        {
            Retain();
            CoroutineManager.StartCoroutine(ReloadGameplay());
        }

        private System.Collections.IEnumerator ReloadGameplay()
        {
            asyncLoader.TryShow(true);
            
            if (SceneUtils.IsSceneLoaded("Gameplay"))
            {
                yield return SceneManager.UnloadSceneAsync("Gameplay");
            }

            yield return SceneManager.LoadSceneAsync("Gameplay", LoadSceneMode.Additive);

            // Making the new scene active means objects created after this point are placed in it
            // rather than in another loaded scene.
            SceneManager.SetActiveScene(SceneManager.GetSceneByName("Gameplay"));
            asyncLoader.TryHide();
            Release();
            gameSceneLoaded.Dispatch();
        }
    }
}
