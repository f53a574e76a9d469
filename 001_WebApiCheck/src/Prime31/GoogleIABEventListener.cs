/*
 * Runs Google Play in-app purchases from a Unity component. Each request is queued as a Purchase
 * object that owns a coroutine: it starts the store purchase, waits for the billing events to
 * change its state, sends the receipt and signature to the server, and consumes the product
 * according to the validation result. A coroutine started in Start runs the head of purchases_ to
 * its end before dequeuing it, so only the front purchase is active. Transactions with no matching
 * request, or that come back unprocessed, wait in unfinishedTransactions_ until Update sees a
 * valid session and user id, then are queued as verify-and-consume purchases. Inventory queries
 * fill the tables that the price and name getters read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Prime31
{
    public class GoogleIABEventListener : MonoBehaviour
    {
        /// <summary>
        /// One queued purchase. Its state is set by the listener's billing event handlers through
        /// purchased, cancelled or failed, and read by its own coroutine.
        /// </summary>
        class Purchase
        {
            int quantity_ = 0;
            string productIdentifier_ = string.Empty;
            State state_ = State.Invalid;
            GooglePurchase transaction_ = null;
            string error_ = string.Empty;
            /// <summary>
            /// Built in the constructor but not started there; checkPurchasing runs it once this
            /// purchase reaches the head of purchases_.
            /// </summary>
            System.Collections.IEnumerator coroutine_ = null;


            /// <summary>
            /// Sets state to Purchasing. Because purchase is an iterator, GoogleIAB.purchaseProduct
            /// runs only when the coroutine is first stepped, not during construction.
            /// </summary>
            public Purchase(string productIdentifier, int quantity, OnVerified onVerified, OnCancelled onCancelled, OnFailed onFailed, string purchaseKey, float price)
            {                
                productIdentifier_ = productIdentifier;
                quantity_ = quantity;
                state = State.Purchasing;

                /// 購入
                coroutine_ = purchase(onVerified, onCancelled, onFailed, purchaseKey, price);
            }
            /// <summary>
            /// Used for a transaction that already exists. State starts as Purchased, so finish
            /// goes straight to server verification and consumption. Quantity is fixed at 1, the
            /// callbacks are empty lambdas and the key comes from createPurchaseKey(true).
            /// </summary>
            public Purchase(GooglePurchase transaction, float price)
            {
                productIdentifier_ = transaction.productId;
                quantity_ = 1;
                transaction_ = transaction;
                state = State.Purchased;

                /// 検証・消費のみ
                coroutine_ = finish((GooglePurchase t, Hashtable h) => { }, (string e) => { }, (string e) => { }, 
                    PoliticMapEditModules.BuyResourceFlow.createPurchaseKey(true), price);
                
            }


            /// <summary>
            /// Issues the store request, then yields one frame at a time until a billing event
            /// moves the state away from Purchasing, and then runs finish as a nested coroutine.
            /// </summary>
            System.Collections.IEnumerator purchase(OnVerified onVerified, OnCancelled onCancelled, OnFailed onFailed, string purchaseKey, float price)
            {
                GoogleIAB.purchaseProduct(productIdentifier_);

                /// まず結果を待つ
                while (state_ == State.Purchasing)
                {
                    yield return null;
                }
                // Started on the listener instance from ServiceLocator; yielding the started
                // coroutine means this one resumes only after finish ends.
                yield return ServiceLocator<GoogleIABEventListener>.Instance.StartCoroutine(finish(onVerified, onCancelled, onFailed, purchaseKey, price));
            }

            /// <summary>
            ///  購入結果終了処理
            /// </summary>
            /// <param name="onVerified"></param>
            /// <param name="onCancelled"></param>
            /// <param name="onFailed"></param>
            /// <param name="purchaseKey"></param>
            /// <param name="price"></param>
            /// <returns></returns>
            System.Collections.IEnumerator finish(OnVerified onVerified, OnCancelled onCancelled, OnFailed onFailed, string purchaseKey, float price)
            {
                // Dispatches on the final state. Purchasing and Invalid fall through without
                // calling any callback.
                switch (state_)
                {
                    case State.Purchased:
                        /// 成功時処理
                        System.Collections.Hashtable resultHash = null;
                        string receipt = transaction_.originalJson;
                        string signature = transaction_.signature;
                        ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
                        {
                            var webApiClient = (WebApiClient)sender;
                            webApiClient.addPGemAndroid((result) =>
                            {
                                if (null != result)
                                {
                                    resultHash = (System.Collections.Hashtable)result;                                    
                                }
                            }, purchaseKey, receipt, signature,
                            PlayerPrefs.GetString("currencyCode"),
                            price,
                            PlayerPrefs.GetString("priceAmountMicros"));
                        });

                        while (null == resultHash)
                        {
                            yield return null;
                        }

                        // The server reply's "purchase" table holds an integer "result", which is
                        // cast to ValidationType.
                        var ha = new HashAccessor((System.Collections.Hashtable)resultHash["purchase"]);
                        var resultCode = (ValidationType)ha.getInt("result");
                        // Unprocessed (-1) leaves the product unconsumed and re-queues the
                        // transaction, so Update verifies it again later. Processed, Success and
                        // Finished each consume it. Any other value does neither.
                        switch (resultCode)
                        {
                            case ValidationType.Unprocessed:
                                /// 消費しない
                                ServiceLocator<GoogleIABEventListener>.Instance.enqueRetryTransaction(transaction_);
                                break;
                            case ValidationType.Processed:
                                GoogleIAB.consumeProduct(transaction_.productId);
                                break;
                            case ValidationType.Success:
                                GoogleIAB.consumeProduct(transaction_.productId);
                                break;
                            case ValidationType.Finished:
                                GoogleIAB.consumeProduct(transaction_.productId);
                                break;
                        }

                        // onVerified receives a new table with the server's purchase data and,
                        // under "result", the ValidationType value rather than the raw integer.
                        var hash = new Hashtable();
                        hash.Add("purchase", ha.Hashtable);
                        hash.Add("result", resultCode);

                        onVerified(transaction_, hash);
                        break;
                    case State.Cancelled:
                        onCancelled(error_);
                        break;
                    case State.Failed:
                        onFailed(error_);
                        break;
                    case State.Purchasing:
                        break;
                    default:
                        break;
                }
                yield break;
            }


            public State state
            {
                get { return state_; }
                // Private, so only the constructors and purchased, cancelled and failed change the
                // state.
                private set
                {
                    state_ = value;
                }
            }
            public string productIdentifier
            { get { return productIdentifier_; } }

            public int quantity
            { get { return quantity_; } }

            public System.Collections.IEnumerator coroutine
            { get { return coroutine_; } }

            /// <summary>
            /// Called by purchaseCompleteAwaitingVerificationEvent on the queue head; leaving
            /// Purchasing releases the wait loop in purchase.
            /// </summary>
            public void purchased(GooglePurchase transaction)
            {
                transaction_ = transaction;
                state = State.Purchased;
            }

            public void cancelled(string error)
            {
                error_ = error;
                state = State.Cancelled;
            }

            /// <summary>
            /// Called by purchaseFailedEvent on the queue head; finish then passes the error to
            /// onFailed.
            /// </summary>
            public void failed(string error)
            {
                error_ = error;
                state = State.Failed;
            }


            public enum State
            {
                /// <summary>
                /// Only the field's initial value; both constructors replace it with Purchasing or
                /// Purchased.
                /// </summary>
                Invalid,
                Purchasing,
                Purchased,
                Cancelled,
                Failed,
            }
        }

        /// <summary>
        /// FIFO of purchases. checkPurchasing works only on the head and dequeues it after its
        /// coroutine ends, so isPurchasing stays true while the head is still being verified.
        /// </summary>
        System.Collections.Generic.Queue<Purchase> purchases_ = new System.Collections.Generic.Queue<Purchase>();
        /// <summary>
        /// Store transactions waiting for server verification; Update drains them into purchases_.
        /// </summary>
        System.Collections.Generic.Queue<GooglePurchase> unfinishedTransactions_ = new System.Collections.Generic.Queue<GooglePurchase>();
        /// <summary>
        /// Product id to title, created on the first inventory success; later results only add ids
        /// not yet present.
        /// </summary>
        Dictionary<string, string> purchaseItems_ = null;
        /// <summary>
        /// Null until the first inventory success, which is also the only one that fills it;
        /// isProductsReceived reports this.
        /// </summary>
        Dictionary<string, GoogleSkuInfo> products_ = null;
        /// <summary>
        /// Locked by queryInventoryList and purchaseProduct.
        /// </summary>
        object thisLock_ = new object();

        /// <summary>
        /// A non-null value marks an inventory query in flight; both inventory result handlers
        /// reset it to null.
        /// </summary>
        System.Action<List<GoogleSkuInfo>> onInventoryListReceived_ = null;
        System.Action<string> onInventoryListRequestFailded_ = null;

        /// 認証キー
        string licenseKey_ = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

        public delegate void OnVerified(GooglePurchase transaction, System.Collections.Hashtable hash);
        public delegate void OnCancelled(string error);
        public delegate void OnFailed(string error);

        /// <summary>
        /// The numbers match the integer "result" in the server reply that finish reads.
        /// </summary>
        public enum ValidationType
        {
            Unprocessed = -1,
            Processed = 0,
            Success = 1,
            Finished = 2,
        }

        public bool isPurchasing
        {
            get
            {
                return 0 < purchases_.Count;
            }
        }

        /// <summary>
        /// Returns false without querying while an earlier query's callback is still set; otherwise
        /// stores both callbacks, starts the query and returns true.
        /// </summary>
        public bool queryInventoryList(string[] productIdentifiers, System.Action<List<GoogleSkuInfo>> onReceived, System.Action<string> onFailed)
        {
            for (int ii = 0; productIdentifiers.Length > ii; ++ii)
            {
            }

            lock (thisLock_)
            {
                if (null != onInventoryListReceived_)
                {
                    return false;
                }

                onInventoryListReceived_ = onReceived;
                onInventoryListRequestFailded_ = onFailed;
                GoogleIAB.queryInventory(productIdentifiers);
                return true;
            }
        }

        public void init()
        {
            // Passes licenseKey_ to GoogleIAB.init.
            GoogleIAB.init(licenseKey_);
        }

        /// <summary>
        /// Throws if any queued purchase is still in Purchasing. Purchases already past the store
        /// step do not block; the new one waits behind them, and its store request starts only when
        /// it reaches the head.
        /// </summary>
        public void purchaseProduct(string productIdentifier, int quantity, string purchaseKey, float price, OnVerified onVerified, OnCancelled onCancelled, OnFailed onFailed)
        {
            lock (thisLock_)
            {
                if (isPurchasing)
                {
                    if (!purchases_.All((purchase) =>
                    {
                        return !(purchase.state == Purchase.State.Purchasing);
                    }))
                    {
                        throw new System.Exception("cant purchase, stile purchasing!!!!!!!!!!!!!!!!!!!");
                    }
                }
                purchases_.Enqueue(new Purchase(productIdentifier, quantity, onVerified, onCancelled, onFailed, purchaseKey, price));
            }
        }

        /// <summary>
        /// Returns an empty string when no inventory has arrived or the key is unknown.
        /// </summary>
        public string getPurchaseItemName(string key)
        {
            string name;
            if (null != purchaseItems_ && purchaseItems_.TryGetValue(key, out name))
            {
                return name;
            }
            return string.Empty;
        }

        public bool isProductsReceived()
        {
            return null != products_;
        }

        /// <summary>
        /// Converts micros to units, for example 120000000 / 1000000 gives 120.0. Returns 0 for an
        /// unknown id or before inventory arrives.
        /// </summary>
        public float getProductPrice(string id)
        {
            float result = 0.0f;
            if (null != products_ && products_.ContainsKey(id))
            {
                result = products_[id].priceAmountMicros / 1000000.0f;
            }
            return result;
        }

        /// <summary>
        /// Takes the first character of the formatted price, so "¥120" gives "¥", which is then
        /// replaced by the full-width yen sign. Returns an empty string for an unknown id.
        /// </summary>
        public string getCurrencySymbol(string id)
        {
            string result = string.Empty;
            if (null != products_ && products_.ContainsKey(id))
            {
                var priceCurrencyCode = products_[id].price;
                result = priceCurrencyCode.Substring(0, 1);
            }
            if (result == @"¥")
            {
                result = @"￥";
            }
            return result;
        }

        public string getProductName(string id)
        {
            string result = string.Empty;
            if (null != products_ && products_.ContainsKey(id))
            {
                result = products_[id].title;
            }

            return result;
        }

        #region Event
        /// <summary>
        /// Paired with OnDisable so the handlers stay attached only while the component is enabled.
        /// </summary>
        void OnEnable()
        {
            // listen for all the billing events
            GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
            GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
            GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
            GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
            GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
            GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
            GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
            GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
            GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
        }

        void OnDisable()
        {
            // remove all the billing events
            GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
            GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
            GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
            GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
            GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
            GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
            GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
            GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
            GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
        }

        /// <summary>
        /// Queries a fixed list of product ids with no-op callbacks; the result handler fills the
        /// tables and queues owned purchases.
        /// </summary>
        void billingSupportedEvent()
        {
            string[] productIds = new string[]{
                "crystal00500", 
                "crystal01200", 
                "crystal02500", 
                "crystal06500", 
                "crystal10000", 
                "crystal14000",
                "crystal00120", 
                "crystal02000",
            };
            ServiceLocator<GoogleIABEventListener>.Instance.queryInventoryList(productIds, (List<GoogleSkuInfo> products) =>
            {
            }, (string error) =>
                {
                });
        }

        void billingNotSupportedEvent(string error)
        {
        }

        /// <summary>
        /// Every owned purchase from inventory is queued for verification, whether or not it was
        /// requested in this run.
        /// </summary>
        void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
        {
            foreach (var purchase in purchases)
            {
                unfinishedTransactions_.Enqueue(purchase);
            }

            if (null == purchaseItems_)
            {
                purchaseItems_ = new Dictionary<string, string>();
            }
            foreach (var sku in skus)
            {
                if (false == purchaseItems_.ContainsKey(sku.productId))
                {
                    purchaseItems_.Add(sku.productId, sku.title);
                }
            }

            // Only the first success builds products_. The currency code saved is the one from the
            // last newly added sku, and an empty skus list saves an empty string.
            if (null == products_)
            {
                products_ = new Dictionary<string, GoogleSkuInfo>();
                string currencyCode = string.Empty;

                foreach (var sku in skus)
                {
                    if (false == products_.ContainsKey(sku.productId))
                    {
                        products_.Add(sku.productId, sku);
                        currencyCode = sku.priceCurrencyCode;
                    }
                }

                PlayerPrefs.SetString("currencyCode", currencyCode);
            }


            if (null != onInventoryListReceived_)
            {
                onInventoryListReceived_(skus);
            }

            /// 一応初期化
            onInventoryListReceived_ = null;
            onInventoryListRequestFailded_ = null;
        }

        void queryInventoryFailedEvent(string error)
        {
            if (null != onInventoryListRequestFailded_)
            {
                onInventoryListRequestFailded_(error);
            }

            /// 一応初期化
            onInventoryListReceived_ = null;
            onInventoryListRequestFailded_ = null;
        }

        /// <summary>
        /// Rebuilds a GooglePurchase from the JSON plus the signature and raw JSON; originalJson is
        /// the receipt that finish sends.
        /// </summary>
        void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
        {
            var hash = JsonExtensions.dictionaryFromJson(purchaseData);
            hash.Add("signature", signature);
            hash.Add("originalJson", purchaseData);
            var transaction = new GooglePurchase(hash);

            // The transaction goes to the head only if the head is in Purchasing, has the same
            // product id and has quantity 1. Otherwise it is verified later as an unfinished
            // transaction.
            if (
                (0 < purchases_.Count)
                && purchases_.Peek().state == Purchase.State.Purchasing
                && purchases_.Peek().productIdentifier == transaction.productId
                && purchases_.Peek().quantity == 1)
            {
                purchases_.Peek().purchased(transaction);
            }
            else
            {
                unfinishedTransactions_.Enqueue(transaction);
            }
        }

        void purchaseSucceededEvent(GooglePurchase purchase)
        {

        }

        /// <summary>
        /// Marks the head failed, so its finish calls onFailed. Throws when no purchase is queued.
        /// </summary>
        void purchaseFailedEvent(string error, int responce)
        {
            if (0 < purchases_.Count)
            {
                purchases_.Peek().failed(error);

                /// 処理中の購入商品がある場合は結果の処理を特例で行う
                if (0 < unfinishedTransactions_.Count)
                {
                    PlayerPrefs.SetInt("cancelflug", 1);
                    ServiceLocator<GameRestarter>.Instance.transitionRestart(true);
                }
            }
            else
            {
                throw new System.Exception("invalid state!!!!!!!!!!!!!!!!!!!");
            }
        }

        void consumePurchaseSucceededEvent(GooglePurchase purchase)
        {

        }


        void consumePurchaseFailedEvent(string error)
        {

        }

        /// <summary>
        /// 購入等に使用するコルーチン
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator checkPurchasing()
        {
            bool loopExit = false;
            while (loopExit == false)
            {
                /// 購入キューが存在するまで待つ
                while (purchases_.Count <= 0)
                {
                    yield return null;
                }

                // 存在する限りは繰り返す
                while (0 < purchases_.Count)
                {
                    // Uses Peek rather than Dequeue so the head stays visible to the billing
                    // handlers and isPurchasing while its coroutine runs.
                    yield return StartCoroutine(purchases_.Peek().coroutine);
                    purchases_.Dequeue();
                }
            }
        }

        void Start()
        {
            // Started once; purchases queued before the first frame are served as soon as it runs.
            StartCoroutine(checkPurchasing());
        }

        /// <summary>
        /// Server verification waits until the session is valid and a user id is set. Each
        /// transaction becomes a Purchased-state Purchase priced from products_, or at 0 if
        /// inventory has not arrived.
        /// </summary>
        void Update()
        {
            /// 未処理のトランザクションがある時は完了処理を行う
            if (0 < unfinishedTransactions_.Count
                && ServiceLocator<SessionKeeper>.Instance.IsValid
                && string.Empty != UserDataHolder.Own.UserId)
            {
                while (0 < unfinishedTransactions_.Count)
                {
                    var purchase = unfinishedTransactions_.Dequeue();
                    purchases_.Enqueue(new Purchase(purchase, getProductPrice(purchase.productId)));
                }
            }
        }

        /// <summary>
        /// 検証途中の購入に
        /// </summary>
        /// <param name="transaction"></param>
        public void enqueRetryTransaction(GooglePurchase transaction)
        {
            unfinishedTransactions_.Enqueue(transaction);
        }

        void OnApplicationQuit()
        {
            // Releases the billing service when the application exits.
            GoogleIAB.unbindService();
        }
        #endregion
    }
}
