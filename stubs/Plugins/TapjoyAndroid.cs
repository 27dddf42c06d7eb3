// Stand-in for the Tapjoy Android plug-in (virtual currency, offers, featured
// app and display ads): keeps the points balance in memory and answers through
// TapjoyAndroidManager's events. Ad services always answer with their failed events.
// This is a stand-in written from the game's calls, not the SDK.

using System;
using System.Collections;

public static class TapjoyAndroid
{
    /// <summary>The player's points balance.</summary>
    public static int Points;

    /// <summary>
    /// Does nothing in this stub, unlike the Tapjoy plug-in, which connects the app to the Tapjoy
    /// service.
    /// </summary>
    public static void init(string appId, string secretKey, bool enableLogging)
    {
    }

    public static void getTapPoints()
    {
        TapjoyAndroidManager.RaiseUpdatePoints(Points);
    }

    public static void awardTapPoints(int amount)
    {
        Points += amount;
        TapjoyAndroidManager.RaiseAwardPointsResponse(Points.ToString());
    }

    /// <summary>
    /// The stub checks and changes only the in-memory balance and raises its answer event before
    /// returning, where the Tapjoy plug-in asks its server and answers later.
    /// </summary>
    public static void spendTapPoints(int amount)
    {
        if (amount <= Points)
        {
            Points -= amount;
            TapjoyAndroidManager.RaiseSpendPointsResponse(Points.ToString());
        }
        else
        {
            TapjoyAndroidManager.RaiseSpendPointsResponseFailed("not enough points");
        }
    }

    public static void getFeaturedApp()
    {
        TapjoyAndroidManager.RaiseFeaturedAppFailedToLoad();
    }

    public static void showFeaturedApp()
    {
    }

    /// <summary>
    /// Shows nothing in this stub; the Tapjoy plug-in opens its offer wall here.
    /// </summary>
    public static void showOffers()
    {
    }

    public static void showDisplayAd(int x, int y)
    {
        TapjoyAndroidManager.RaiseDisplayAdResponseFailed("no ad service in stand-in");
    }

    public static void showVirtualGoods()
    {
    }

    public static void getPurchasedItems()
    {
        TapjoyAndroidManager.RaisePurchasedItemsDidLoad(new ArrayList());
    }

    /// <summary>Sets the balance to zero and drops all manager event subscribers.</summary>
    public static void Reset()
    {
        Points = 0;
        TapjoyAndroidManager.Reset();
    }
}

public static class TapjoyAndroidManager
{
    public static event Action<Hashtable> featuredAppDidLoadEvent;
    public static event Action featuredAppFailedToLoadEvent;
    public static event Action<int> getUpdatePointsEvent;
    public static event Action<string> getUpdatePointsFailedEvent;
    public static event Action<string> getSpendPointsResponseEvent;
    public static event Action<string> getSpendPointsResponseFailedEvent;
    public static event Action<string> getAwardPointsResponseEvent;
    public static event Action<string> getAwardPointsResponseFailedEvent;
    public static event Action<string> earnedTapPointsEvent;
    public static event Action<ArrayList> purchasedItemsDidLoadEvent;
    public static event Action<string> virtualGoodsDownloadedEvent;
    public static event Action getDisplayAdResponseEvent;
    public static event Action<string> getDisplayAdResponseFailedEvent;

    internal static void RaiseUpdatePoints(int points)
    {
        if (getUpdatePointsEvent != null) getUpdatePointsEvent(points);
    }

    internal static void RaiseAwardPointsResponse(string param)
    {
        if (getAwardPointsResponseEvent != null) getAwardPointsResponseEvent(param);
    }

    internal static void RaiseSpendPointsResponse(string param)
    {
        if (getSpendPointsResponseEvent != null) getSpendPointsResponseEvent(param);
    }

    internal static void RaiseSpendPointsResponseFailed(string error)
    {
        if (getSpendPointsResponseFailedEvent != null) getSpendPointsResponseFailedEvent(error);
    }

    internal static void RaiseFeaturedAppFailedToLoad()
    {
        if (featuredAppFailedToLoadEvent != null) featuredAppFailedToLoadEvent();
    }

    internal static void RaiseDisplayAdResponseFailed(string error)
    {
        if (getDisplayAdResponseFailedEvent != null) getDisplayAdResponseFailedEvent(error);
    }

    internal static void RaisePurchasedItemsDidLoad(ArrayList items)
    {
        if (purchasedItemsDidLoadEvent != null) purchasedItemsDidLoadEvent(items);
    }

    /// <summary>Drops all event subscribers.</summary>
    public static void Reset()
    {
        featuredAppDidLoadEvent = null;
        featuredAppFailedToLoadEvent = null;
        getUpdatePointsEvent = null;
        getUpdatePointsFailedEvent = null;
        getSpendPointsResponseEvent = null;
        getSpendPointsResponseFailedEvent = null;
        getAwardPointsResponseEvent = null;
        getAwardPointsResponseFailedEvent = null;
        earnedTapPointsEvent = null;
        purchasedItemsDidLoadEvent = null;
        virtualGoodsDownloadedEvent = null;
        getDisplayAdResponseEvent = null;
        getDisplayAdResponseFailedEvent = null;
    }
}

/// <summary>Placeholder event type; only used as a parameter type by ITapjoyEvent.</summary>
public class TapjoyEvent
{
}
