// Stand-in for the Prime31 Google Play billing plug-in: a store that holds every product it is asked about and takes no
// payment: billing is supported, a product query answers the products asked for (their details are choices: the product
// id as title, no price) and no owned purchase, and every purchase fails unpaid; only a test's own call delivers a
// purchase. The game server's stand-in asks it whether it delivered a receipt it is given to verify.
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

    // A product's details as the store gives them.
    public class GoogleSkuInfo
    {
        // A product of this store: its id as its title; it takes no payment, so its price is nothing (the generic
        // currency sign and no amount, in the code of no currency).
        internal GoogleSkuInfo(string productId)
        {
            this.productId = productId;
            title = productId;
            price = "\u00a40";
            priceCurrencyCode = "XXX";
            priceAmountMicros = 0;
        }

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
            if (purchase.productId != null) lock (owned) owned[purchase.productId] = purchase;
            if (purchaseCompleteAwaitingVerificationEvent != null) purchaseCompleteAwaitingVerificationEvent(purchaseData, signature);
        }

        // Whether the store delivered this purchase (its JSON and signature, as the purchase event gave them) and still
        // holds it unconsumed: the game server's verification asks this.
        internal static bool isDelivered(string purchaseData, string signature)
        {
            lock (owned)
            {
                foreach (GooglePurchase purchase in owned.Values)
                {
                    if (purchase.originalJson == purchaseData && purchase.signature == signature) return true;
                }
                return false;
            }
        }

        internal static void raiseBillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
        internal static void raiseQueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }
        internal static void raisePurchaseFailed(string error, int response) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, response); }
        internal static void raiseConsumeSucceeded(GooglePurchase purchase) { if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(purchase); }
        internal static void raiseConsumeFailed(string error) { if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(error); }
    }

    public static class GoogleIAB
    {
        // Google Play's response code for "error" (the payment was not made).
        const int Error = 6;
        const string Unpaid = "purchase not paid: this store takes no payment";

        public static void init(string publicKey)
        {
            GoogleIABManager.raiseBillingSupported();
        }

        public static void queryInventory(string[] skus)
        {
            List<GoogleSkuInfo> products = new List<GoogleSkuInfo>();
            foreach (string sku in skus) products.Add(new GoogleSkuInfo(sku));
            GoogleIABManager.raiseQueryInventorySucceeded(new List<GooglePurchase>(), products);
        }

        public static void purchaseProduct(string sku)
        {
            GoogleIABManager.raisePurchaseFailed(Unpaid, Error);
        }

        public static void consumeProduct(string sku)
        {
            GooglePurchase purchase = null;
            bool held;
            lock (GoogleIABManager.owned)
            {
                held = sku != null && GoogleIABManager.owned.TryGetValue(sku, out purchase);
                if (held) GoogleIABManager.owned.Remove(sku);
            }
            if (held)
            {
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
