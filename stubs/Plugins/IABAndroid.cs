// Stand-in for the Google Play in-app billing Android plug-in: reports billing as
// supported and answers every purchase as cancelled, so nothing is ever paid.
// This is a stand-in written from the game's calls, not the SDK.

using System;

public static class IABAndroid
{
    /// <summary>Key given to the last init call.</summary>
    public static string PublicKey { get; private set; }

    public static void init(string publicKey)
    {
        PublicKey = publicKey;
        IABAndroidManager.RaiseBillingSupported(true);
    }

    /// <summary>Answers unpaid: raises purchaseCancelledEvent, never purchaseSucceededEvent.</summary>
    public static void purchaseProduct(string sku)
    {
        IABAndroidManager.RaisePurchaseCancelled(sku);
    }

    /// <summary>Clears the key and drops all manager event subscribers.</summary>
    public static void Reset()
    {
        PublicKey = null;
        IABAndroidManager.Reset();
    }
}

public static class IABAndroidManager
{
    public static event Action<bool> billingSupportedEvent;
    public static event Action<string, string> purchaseSignatureVerifiedEvent;
    public static event Action<string> purchaseSucceededEvent;
    public static event Action<string> purchaseCancelledEvent;
    public static event Action<string> purchaseRefundedEvent;
    public static event Action<string> purchaseFailedEvent;
    public static event Action transactionsRestoredEvent;
    public static event Action<string> transactionRestoreFailedEvent;

    internal static void RaiseBillingSupported(bool supported)
    {
        if (billingSupportedEvent != null) billingSupportedEvent(supported);
    }

    internal static void RaisePurchaseCancelled(string sku)
    {
        if (purchaseCancelledEvent != null) purchaseCancelledEvent(sku);
    }

    /// <summary>
    /// For tests only: only a test's own call raises a paid purchase.
    /// The stand-in never calls this by itself.
    /// </summary>
    public static void RaisePurchaseSucceeded(string sku)
    {
        if (purchaseSucceededEvent != null) purchaseSucceededEvent(sku);
    }

    /// <summary>Drops all event subscribers.</summary>
    public static void Reset()
    {
        billingSupportedEvent = null;
        purchaseSignatureVerifiedEvent = null;
        purchaseSucceededEvent = null;
        purchaseCancelledEvent = null;
        purchaseRefundedEvent = null;
        purchaseFailedEvent = null;
        transactionsRestoredEvent = null;
        transactionRestoreFailedEvent = null;
    }
}
