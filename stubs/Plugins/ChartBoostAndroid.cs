// Stand-in for the Chartboost interstitial-ad Android plug-in: serves no ads;
// caching or showing an interstitial answers with
// ChartBoostAndroidManager.didFailToLoadInterstitialEvent.
// This is a stand-in written from the game's calls, not the SDK.

using System;

public static class ChartBoostAndroid
{
    /// <summary>True after init has been called.</summary>
    public static bool Initialized { get; private set; }

    public static void init(string appId, string appSignature)
    {
        Initialized = true;
    }

    public static void onStart()
    {
    }

    public static void cacheInterstitial(string location)
    {
        ChartBoostAndroidManager.RaiseDidFailToLoadInterstitial(location);
    }

    public static void showInterstitial(string location = null)
    {
        ChartBoostAndroidManager.RaiseDidFailToLoadInterstitial(location);
    }

    /// <summary>Clears the recorded state and drops all manager event subscribers.</summary>
    public static void Reset()
    {
        Initialized = false;
        ChartBoostAndroidManager.Reset();
    }
}

public static class ChartBoostAndroidManager
{
    public static event Action didFailToLoadMoreAppsEvent;
    public static event Action didCacheMoreAppsEvent;
    public static event Action didCloseMoreAppsEvent;
    public static event Action didShowMoreAppsEvent;
    public static event Action<string> didCacheInterstitialEvent;
    public static event Action<string> didFinishInterstitialEvent;
    public static event Action<string> didFinishMoreAppsEvent;
    public static event Action<string> didFailToLoadInterstitialEvent;
    public static event Action<string> didShowInterstitialEvent;

    internal static void RaiseDidFailToLoadInterstitial(string location)
    {
        if (didFailToLoadInterstitialEvent != null) didFailToLoadInterstitialEvent(location);
    }

    /// <summary>Drops all event subscribers.</summary>
    public static void Reset()
    {
        didFailToLoadMoreAppsEvent = null;
        didCacheMoreAppsEvent = null;
        didCloseMoreAppsEvent = null;
        didShowMoreAppsEvent = null;
        didCacheInterstitialEvent = null;
        didFinishInterstitialEvent = null;
        didFinishMoreAppsEvent = null;
        didFailToLoadInterstitialEvent = null;
        didShowInterstitialEvent = null;
    }
}
