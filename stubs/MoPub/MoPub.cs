// Stand-in for the MoPub Unity SDK: ads load a frame after a request and close a frame after being shown; no network.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class MoPub
{
    /// <summary>
    /// Only BottomCenter exists here; the real SDK has more positions.
    /// </summary>
    public enum AdPosition { BottomCenter }

    public class SdkConfiguration
    {
        public string AdUnitId;
    }

    private static readonly HashSet<string> loaded = new HashSet<string>();

    public static void InitializeSdk(SdkConfiguration sdkConfiguration) =>
        MoPubManager.Later(() => MoPubManager.SdkInitialized(sdkConfiguration.AdUnitId));

    public static void RequestInterstitialAd(string adUnitId) =>
        MoPubManager.Later(() => loaded.Add("i" + adUnitId));

    public static bool IsInterstitialReady(string adUnitId) => loaded.Contains("i" + adUnitId);

    public static void ShowInterstitialAd(string adUnitId)
    {
        if (!Take("i", "interstitial", adUnitId)) return;
        MoPubManager.InterstitialShown(adUnitId);
        // Dismissal comes by itself a frame later here; the real SDK waits for the user to close
        // the ad.
        MoPubManager.Later(() => MoPubManager.InterstitialDismissed(adUnitId));
    }

    public static void RequestRewardedVideo(string adUnitId) =>
        MoPubManager.Later(() => loaded.Add("r" + adUnitId));

    public static bool HasRewardedVideo(string adUnitId) => loaded.Contains("r" + adUnitId);

    public static void ShowRewardedVideo(string adUnitId)
    {
        if (!Take("r", "rewarded", adUnitId)) return;
        MoPubManager.RewardedVideoShown(adUnitId);
        MoPubManager.Later(() => MoPubManager.RewardedVideoFinished(adUnitId));
    }

    // A banner shows as soon as it has loaded, 50 pixels high.
    public static void RequestBanner(string adUnitId, AdPosition position) =>
        MoPubManager.Later(() => { loaded.Add("b" + adUnitId); Debug.Log($"[MoPub] show banner {adUnitId}"); MoPubManager.AdLoaded(adUnitId, 50); });

    public static void DestroyBanner(string adUnitId)
    {
        if (loaded.Remove("b" + adUnitId)) Debug.Log($"[MoPub] destroy banner {adUnitId}");
    }

    // A loaded ad is used up by showing it.
    private static bool Take(string kind, string name, string adUnitId)
    {
        if (loaded.Remove(kind + adUnitId))
        {
            Debug.Log($"[MoPub] show {name} {adUnitId}");
            return true;
        }
        Debug.LogWarning($"[MoPub] {name} {adUnitId} not loaded");
        return false;
    }
}

// The SDK's callback receiver: runs the SDK's answers on a later frame and raises its events.
public class MoPubManager : MonoBehaviour
{
    public static event Action<string> OnSdkInitializedEvent;
    public static event Action<string, float> OnAdLoadedEvent;
    public static event Action<string> OnInterstitialShownEvent;
    /// <summary>
    /// Never raised in this stub; the real SDK raises it when an interstitial is tapped.
    /// </summary>
    public static event Action<string> OnInterstitialClickedEvent;
    public static event Action<string> OnInterstitialDismissedEvent;
    public static event Action<string> OnRewardedVideoShownEvent;
    public static event Action<string, string, float> OnRewardedVideoReceivedRewardEvent;
    public static event Action<string> OnRewardedVideoClosedEvent;

    private static MoPubManager instance;
    private static readonly List<(int frame, Action action)> pending = new List<(int, Action)>();

    internal static void Later(Action action)
    {
        if (!instance)
        {
            var go = new GameObject("MoPubManager");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<MoPubManager>();
        }
        pending.Add((Time.frameCount, action));
    }

    private void Update()
    {
        var due = pending.FindAll(p => p.frame < Time.frameCount);
        pending.RemoveAll(p => p.frame < Time.frameCount);
        foreach (var p in due) p.action();
    }

    private void OnDestroy()
    {
        if (ReferenceEquals(instance, this)) pending.Clear();
    }

    internal static void SdkInitialized(string adUnitId) => OnSdkInitializedEvent?.Invoke(adUnitId);
    internal static void AdLoaded(string adUnitId, float height) => OnAdLoadedEvent?.Invoke(adUnitId, height);
    internal static void InterstitialShown(string adUnitId) => OnInterstitialShownEvent?.Invoke(adUnitId);
    internal static void InterstitialDismissed(string adUnitId) => OnInterstitialDismissedEvent?.Invoke(adUnitId);
    internal static void RewardedVideoShown(string adUnitId) => OnRewardedVideoShownEvent?.Invoke(adUnitId);

    internal static void RewardedVideoFinished(string adUnitId)
    {
        // Always an empty label and amount 1 here; the real SDK passes on the reward set for the
        // ad unit.
        OnRewardedVideoReceivedRewardEvent?.Invoke(adUnitId, "", 1);
        OnRewardedVideoClosedEvent?.Invoke(adUnitId);
    }
}
