/*
 * Bootstraps the app: it loads launch data through the web loader and then picks the next scene.
 * If GDPR is enabled it additively loads the consent scene. Otherwise it records consent itself
 * and loads the Core scene. Start is a coroutine, so the choice waits until LoadLaunchData has
 * finished.
 */
using CalsaLio.Configuration;
using CalsaLio.GDPR.API;
using CalsaLio.Utils;
using CalsaLio.Utils.Environment;
using CalsaLio.Utils.Extensions;
using CalsaLio.Utils.PlayerPrefs;
using UnityEngine;
using UnityEngine.SceneManagement; 

namespace CalsaLio.Loader
{
    public class LoadCalsaLio : MonoBehaviour
    {
        private LaunchDataConfig launchDataConfig;
        
        private System.Collections.IEnumerator Start()
        {
            yield return LoadLaunchData();

            if (launchDataConfig.enabledGDPR)
            {
                SceneManager.LoadSceneAsync("GDPRScene", LoadSceneMode.Additive);
            }
            else
            {
                // Without the consent scene, GDPR consent is set directly, and ads consent is
                // granted only if it was not already given.
                PlayerConsents.SetGDPRConsent();
                if(!PlayerConsents.HasAdsConsent())
                {
                    PlayerConsents.SetAdsConsent(true);
                }
                SceneManager.LoadSceneAsync("Core", LoadSceneMode.Additive);
            }
        }

        private System.Collections.IEnumerator LoadLaunchData()
        {
            var loader = new WebLaunchDataLoader();
            yield return loader.Load();
            // The config is assigned only after the load finishes, and Start reads enabledGDPR
            // right after this coroutine ends.
            launchDataConfig = loader.launchDataConfig;
        }
    }
}
