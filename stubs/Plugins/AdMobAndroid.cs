// Stand-in for the AdMob Android banner-ad plug-in: serves no ads; every banner
// request answers with AdMobAndroidManager.failedToReceiveAdEvent.
// This is a stand-in written from the game's calls, not the SDK.

using System;

public enum AdMobAndroidAd
{
    Banner
}

public enum AdMobAdPlacement
{
    TopCenter
}

public static class AdMobAndroid
{
    /// <summary>Publisher id given to the last init call.</summary>
    public static string PublisherId { get; private set; }

    /// <summary>Number of createBanner calls.</summary>
    public static int BannerRequests { get; private set; }

    /// <summary>Argument of the last hideBanner call (false if never called).</summary>
    public static bool BannerHidden { get; private set; }

    public static void init(string publisherId)
    {
        PublisherId = publisherId;
    }

    public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement)
    {
        BannerRequests++;
        AdMobAndroidManager.RaiseFailedToReceiveAd("no ad service in stand-in");
    }

    public static void hideBanner(bool shouldHide)
    {
        BannerHidden = shouldHide;
    }

    /// <summary>Clears the recorded calls and drops all manager event subscribers.</summary>
    public static void Reset()
    {
        PublisherId = null;
        BannerRequests = 0;
        BannerHidden = false;
        AdMobAndroidManager.Reset();
    }
}

public static class AdMobAndroidManager
{
    public static event Action<string> failedToReceiveAdEvent;
    public static event Action receivedAdEvent;

    internal static void RaiseFailedToReceiveAd(string reason)
    {
        if (failedToReceiveAdEvent != null) failedToReceiveAdEvent(reason);
    }

    /// <summary>Drops all event subscribers.</summary>
    public static void Reset()
    {
        failedToReceiveAdEvent = null;
        receivedAdEvent = null;
    }
}
