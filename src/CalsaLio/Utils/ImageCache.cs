using System.Collections;
using System.Collections.Generic;
using CalsaLio.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;

namespace CalsaLio.Utils
{
    /// <summary>
    /// Loads images by URL once and keeps them. Here the download is served by Resources, where
    /// the host registers each image under its URL; the result arrives on the next frame.
    /// </summary>
    public static class ImageCache
    {
        private static readonly Dictionary<string, Sprite> cache = new Dictionary<string, Sprite>();

        public static void Load(string url, UnityAction<Sprite> onLoaded, UnityAction onFailed)
        {
            CoroutineManager.StartCoroutine(LoadRoutine(url, onLoaded, onFailed));
        }

        private static IEnumerator LoadRoutine(string url, UnityAction<Sprite> onLoaded, UnityAction onFailed)
        {
            yield return null;

            if (!cache.TryGetValue(url, out var sprite))
            {
                sprite = Resources.Load<Sprite>(url);
                if (sprite == null)
                {
                    Debug.LogWarning("[ImageCache] Could not load " + url);
                    onFailed.Dispatch();
                    yield break;
                }
                cache[url] = sprite;
            }

            onLoaded.Dispatch(sprite);
        }
    }
}
