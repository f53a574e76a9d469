// Stand-in for the Prime31 Google Play billing plug-in: no store is reachable, so billing is unsupported and queries and purchases fail (unpaid); only a test's own call delivers a purchase.
using System;
using System.Collections.Generic;

namespace Prime31
{
    public class GooglePurchase
    {
        public GooglePurchase(Dictionary<string, object> dict)
        {
            productId = text(dict, "productId");
            originalJson = text(dict, "originalJson");
            signature = text(dict, "signature");
        }

        public string productId { get; private set; }
        public string originalJson { get; private set; }
        public string signature { get; private set; }

        static string text(Dictionary<string, object> dict, string key)
        {
            object value;
            return dict != null && dict.TryGetValue(key, out value) && value != null ? value.ToString() : null;
        }
    }

    // Product details come only from a store, so none are ever made here.
    public class GoogleSkuInfo
    {
        public string productId { get; private set; }
        public string title { get; private set; }
        public string price { get; private set; }
        public string priceCurrencyCode { get; private set; }
        public long priceAmountMicros { get; private set; }
    }

    public static class GoogleIABManager
    {
        public static event Action billingSupportedEvent;
        public static event Action<string> billingNotSupportedEvent;
        public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
        public static event Action<string> queryInventoryFailedEvent;
        public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
        public static event Action<GooglePurchase> purchaseSucceededEvent;
        public static event Action<string, int> purchaseFailedEvent;
        public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
        public static event Action<string> consumePurchaseFailedEvent;

        // Products the store holds for this user: only purchases delivered by a test's own call.
        internal static readonly Dictionary<string, GooglePurchase> owned = new Dictionary<string, GooglePurchase>();

        // A test's own call: the store reports a completed purchase (the purchase JSON and its signature).
        public static void purchaseCompleteAwaitingVerification(string purchaseData, string signature)
        {
            Dictionary<string, object> hash = purchaseData.dictionaryFromJson();
            hash["signature"] = signature;
            hash["originalJson"] = purchaseData;
            GooglePurchase purchase = new GooglePurchase(hash);
            if (purchase.productId != null) owned[purchase.productId] = purchase;
            if (purchaseCompleteAwaitingVerificationEvent != null) purchaseCompleteAwaitingVerificationEvent(purchaseData, signature);
        }

        internal static void raiseBillingNotSupported(string error) { if (billingNotSupportedEvent != null) billingNotSupportedEvent(error); }
        internal static void raiseQueryInventoryFailed(string error) { if (queryInventoryFailedEvent != null) queryInventoryFailedEvent(error); }
        internal static void raisePurchaseFailed(string error, int response) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, response); }
        internal static void raiseConsumeSucceeded(GooglePurchase purchase) { if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(purchase); }
        internal static void raiseConsumeFailed(string error) { if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(error); }
    }

    public static class GoogleIAB
    {
        // Google Play's response code for "billing unavailable".
        const int BillingUnavailable = 3;
        const string NoStore = "billing service unavailable: no store on this device";

        public static void init(string publicKey)
        {
            GoogleIABManager.raiseBillingNotSupported(NoStore);
        }

        public static void queryInventory(string[] skus)
        {
            GoogleIABManager.raiseQueryInventoryFailed(NoStore);
        }

        public static void purchaseProduct(string sku)
        {
            GoogleIABManager.raisePurchaseFailed(NoStore, BillingUnavailable);
        }

        public static void consumeProduct(string sku)
        {
            GooglePurchase purchase;
            if (sku != null && GoogleIABManager.owned.TryGetValue(sku, out purchase))
            {
                GoogleIABManager.owned.Remove(sku);
                GoogleIABManager.raiseConsumeSucceeded(purchase);
            }
            else
            {
                GoogleIABManager.raiseConsumeFailed("item not owned: " + sku);
            }
        }

        public static void unbindService() { }
    }
}
