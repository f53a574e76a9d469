/*
 * Coroutine flows that spend gems on in-game resources and buy gems through the Android store.
 * waitBuyResourceFlow asks the player to confirm a gem cost and checks wallet capacity and gem
 * balance, running waitBuyGemFlow when gems run short. It then changes the local wallets and sends
 * the purchase through sendGemToResource, whose server reply overwrites any wallet it lists.
 * buyGemProcess runs applyPurchaseFlow to get server approval and a purchase key, queries the
 * store for the product, runs the store purchase, and on success applies the returned contents via
 * getContents and records analytics. Each flow waits by yielding null until a window or network
 * callback sets a local flag, so callers must run them as coroutines or step them with MoveNext.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Prime31;
using System.Globalization;

using com.mobileapptracking;

namespace PoliticMapEditModules
{
	/// <summary>
	/// Buy resource flow.
	/// </summary>
	public static class BuyResourceFlow
	{
		/// <summary>
		/// wait and buy gem flow.
		/// <example>
		/// StartCoroutine(waitBuyGemFlow(null, (bool b) => {}));
		/// </example>
		/// </summary>
		public static IEnumerator waitBuyGemFlow(System.Func<int> getNeedGem, System.Action<bool> onComplete)
		{
			// Fetched once and reused for the gem check after each shop visit in the loop below.
			UserStatus.Wallet walletGem = UserDataHolder.Own.Status.WalletGem;

			// Each pass shows the purchase inquiry and, if accepted, the mini shop. The loop
			// repeats only when a shop visit completed but the balance is still below
			// getNeedGem(). Every other path calls onComplete once and ends at the yield break.
			while (true) {
				bool didShop = false;
				Hashtable shopResult = null;

				// Any non-null result counts as accepting the inquiry; a null result ends the flow
				// with false at the outer else branch.
				commonWindow.pushPurchaseInquiryWindow(null, (Hashtable r) => {
					shopResult = r;
					didShop = true;
				});

				// Polls once per frame until the callback sets didShop; the flag, not shopResult,
				// marks completion because the result itself may be null.
				while (!didShop) {
					yield return null;
				}

				if(shopResult != null){
					// Multi-touch is switched off while the mini shop is open and restored in its
					// callback only if it was on before, so a state that was already off stays
					// off.
					bool multiTouchEnable_before = false;
					if(HudMain.MultiTouchEnable){
						multiTouchEnable_before = HudMain.MultiTouchEnable;
						HudMain.MultiTouchEnable = false;
					}

					// Both locals are reset so the wait below tracks the mini shop callback, not
					// the inquiry's.
					shopResult = null;
					didShop = false;

					commonWindow.pushMiniShopWindow(null, (Hashtable r) => {
						shopResult = r;
						didShop = true;
						if(multiTouchEnable_before){
							HudMain.MultiTouchEnable = true;
						}
					}, () => {} );

					while (!didShop) {
						yield return null;
					}

					// With getNeedGem null, any completed shop result succeeds; otherwise the
					// balance must reach the needed amount, e.g. a need of 50 with 30 in the
					// wallet loops back to the inquiry window.
					if (commonWindow_MiniShopButton.isResultComplete(shopResult)) {
						if (getNeedGem != null && walletGem.Value < getNeedGem()) {
							continue;
						}
						else {
							onComplete(true);
						}
					}
					else {
						onComplete(false);
					}
				}
				else{
					onComplete(false);
				}
				// Reached by every branch except the continue, so no pass runs after onComplete
				// has been called.
				yield break;
			}
		}

		/**
		 * ジェムでリソースを購入する
		 */
		/// <summary>
		/// wait and buy resource flow.
		/// </summary>
		/// <param name="moneyType">Money type.</param>
		/// <param name="additionResource">Addition resource.</param>
		/// <param name="isBuyGem">If set to <c>true</c> opens the gem shop when gems are short.</param>
		/// <param name="onComplete">On complete.</param>
		/// <param name="isPolitic">If set to <c>true</c> is politic.</param>
		public static IEnumerator waitBuyResourceFlow(DataModel.MoneyType moneyType, int additionResource, bool isBuyGem, System.Action<bool> onComplete, bool isPolitic = false, bool isAutoBuy = false) {

			// Gems cannot be bought with gems: the gem shop flow runs with its result ignored and
			// the caller always gets false, even after a successful gem purchase.
			if (moneyType == DataModel.MoneyType.Gem) {
				IEnumerator gemFlow = BuyResourceFlow.waitBuyGemFlow(null, (bool b) => {});
				// Stepping the nested enumerator by hand and yielding its Current keeps the whole
				// gem flow inside this coroutine.
				while (gemFlow.MoveNext()) {
					yield return gemFlow.Current;
				}
				onComplete(false);
				yield break;
			}

			/*
			 * 用意した値を購入
			 */
			UserStatus status = UserDataHolder.Own.Status;
			UserStatus.Wallet walletTarget = status.getWallet(moneyType);

			// toGem converts the requested amount into its gem price; that price drives the dialog
			// text, the balance check and the deduction below.
			int needGem = moneyType.toGem(additionResource);

      /* もっと詳しく === start */
      string titleText = string.Empty;
      // Only ids 1, 2 and 5 get a title and message id; any other id leaves titleText and buyMsgId
      // empty.
      switch (moneyType.Id) {
        case 1:
          titleText = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_008_Title1");
          break;
        case 2:
          titleText = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_008_Title2");
          break;
        case 5:
          titleText = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_008_Title3");
          break;
      }

      string gem = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat("SystemMsg_Rubies", needGem);
      string buyMsgId = string.Empty;
      switch (moneyType.Id) {
        case 1:
          buyMsgId = "SystemMsg_MoreCharms";
          break;
        case 2:
          buyMsgId = "SystemMsg_MoreBubbles";
          break;
        case 5:
          buyMsgId = "SystemMsg_MoreSuperbubbles";
          break;
      }
      string buy = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(buyMsgId, additionResource);

      // The body embeds the resource and gem strings, each formatted again with its own number
      // before insertion.
      string bodyMsg = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_008_Body"), StringUtil.format(buy, additionResource), StringUtil.format(gem, needGem));
      /* もっと詳しく === end */

      bool didConfirm = false;
      Hashtable confirmResult = null;
			// The window shows needGem as a gem cost; its callback stores the result and sets the
			// flag polled below.
			commonWindow.pushUseResourceOrItemWindow(
        titleText, bodyMsg, null, DataModel.MoneyType.Gem, needGem, "", -1, null,
				(Hashtable r) => { confirmResult = r; didConfirm = true; });

			while (!didConfirm) {
				yield return null;
			}

			// Anything other than a yes result ends with false before any wallet is touched.
			if (!commonWindow_ContentUseGemOrItem.isResultYes(confirmResult)) {
				onComplete(false);
				yield break;
			}

			// Capacity is checked before gems, e.g. Value 80 plus addition 50 gives 130, which
			// exceeds Capacity 100, so only the over-capacity notice is shown and nothing is
			// bought.
			int afterValue = walletTarget.Value + additionResource;
			if (walletTarget.Capacity < afterValue) {
				bool finished = false;
				string titleMsg = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_059_Title"), moneyType.LocalName);
				string bodyMsg2 = string.Empty;
				// As above, only ids 1, 2 and 5 get body text; other ids show an empty body.
				switch (moneyType.Id) {
					case 1:
						bodyMsg2 = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_059_Body1");
						break;
					case 2:
						bodyMsg2 = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_059_Body2");
						break;
					case 5:
						bodyMsg2 = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_059_Body3");
						break;
					default:
						break;
				}
				string ok = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");
				commonWindow.pushOneButtonWindow(titleMsg, bodyMsg2, ok, null, (Hashtable r) => { finished = true; });

				while (!finished) {
					yield return null;
				}

				onComplete(false);
				yield break;
			}

			// ジェムが足りない
			if (status.WalletGem.Value < needGem) {

				// With isBuyGem the gem shop flow runs with getNeedGem returning needGem, so it
				// loops until the balance covers the cost or the player backs out; a false result
				// from it ends this flow with false.
				if (isBuyGem) {
					// 購入ウィンドウを開く
					bool didBuyGem = false;
					IEnumerator buyGemFlow = BuyResourceFlow.waitBuyGemFlow(()=>{ return needGem; }, (bool b) => {
						didBuyGem = b;
					});
					while (buyGemFlow.MoveNext()) {
						yield return buyGemFlow.Current;
					}

					if (!didBuyGem) {
						onComplete(false);
						yield break;
					}
				}
				else {
					// 購入無効表示
					bool finished = false;
					// With gem buying disabled, a one-button notice naming the resource is shown
					// and the flow ends with false after OK.
					string titleMsg = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_222_Title");
					string bodyMsg2 = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_222_Body"), moneyType.LocalName);
					string ok = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");
					commonWindow.pushOneButtonWindow(titleMsg, bodyMsg2, ok, null, (Hashtable r) => { finished = true; });

					while (!finished) {
						yield return null;
					}

					onComplete(false);
					yield break;
				}
			}

			// 購入
			bool isEndedBuy = false;
			// The local wallets change before the server call; sendGemToResource later overwrites
			// every wallet listed in the server response.
			walletTarget.Value += additionResource;
			status.WalletGem.Value -= needGem;
			// isEndedBuy is set only from the reply callback, so success is reported after the
			// server has answered.
			BuyResourceFlow.sendGemToResource(needGem, moneyType, additionResource, ServiceLocator<ClockTimer>.Instance.ServerDate, () => {
				isEndedBuy = true;
			}, isPolitic || isAutoBuy);	// auto-charge buys run on the politic screen, as PoliticSettingWindow's passes isPolitic

			while (!isEndedBuy) {
				yield return null;
			}

			onComplete(true);
			yield break;
		}

		/// <summary>
		/// Sends the gem to resource.
		/// </summary>
		/// <param name="usedGem">使用したジェムの量.</param>
		/// <param name="moneyType">Target. Status.Wallet%name. e.g.,MoneyTypeKeys.Charm, etc.</param>
		/// <param name="additionResource">Way.Status.Wallet.Value. e.g.,up to 50.</param>
		private static void sendGemToResource(int usedGem, DataModel.MoneyType moneyType, int additionResource, DateTime actionTime, System.Action callback, bool isPolitic = false) {
			// The politic variant of the loading panel is shown when isPolitic is set, and the
			// reply callback hides the same variant, so the two branches must stay paired.
			ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
			if (isPolitic) {
				connectingPanel.onEnablePolitic(ConnectingPanel.PanelType.Loading);
			}
			else {
				connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
			}

			// The checker is loaded with the money type before the request and applied to the raw
			// result by WebApiCheck.Root.check before the response is read.
			WebApiCheck.Checkers.GemToResourceChecker checker = new WebApiCheck.Checkers.GemToResourceChecker();
			checker.load(moneyType);

			// The request is wrapped in a function handed to the RPC queue's sequential method,
			// which passes the WebApiClient in as sender.
			RpcQueue.Function func = delegate(object sender) {
				WebApiClient api = (WebApiClient)sender;
				api.shopBuyResources (moneyType, additionResource, delegate(object result) {
					if (isPolitic) {
						connectingPanel.onDisablePolitic();
					}
					else {
						connectingPanel.onDisable();
					}
					
					WebApiCheck.Root.check(result, checker);
					HashAccessor response = new HashAccessor((Hashtable)result);
					// Each key under resources is a money type name; the matching wallet is set to
					// the server value. Wallets without a key in the response keep their local
					// values.
					if(response.hasKey("resources")){
						HashAccessor hash_resources = response["resources"];
						foreach (string key in hash_resources.Keys)
						{
							UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(DataModel.MoneyType.getByName(key));
							wallet.Value=hash_resources.getInt(key);
						};

					}
					// callback is optional here; waitBuyResourceFlow relies on it to stop waiting.
					if(callback !=null){
						callback();
					}
				});
			};
			ServiceLocator<RpcQueue>.Instance.sequential(func);
		}

		/// <summary>
		/// 1 Buyプロセス開始.
		/// </summary>
		/// <param name="behaviour">本体.</param>
		/// <param name="purchaseId">購入id.</param>
		/// <param name="productId">プロダクトid.</param>
		/// <param name="num">ジェム数.</param>
		/// <param name="amount">Amount.</param>
		/// <param name="finishCallback">終了を戻す.</param>
		/// <param name="successCallback">成功時の処理.</param>
		public static IEnumerator buyGemProcess(MonoBehaviour behaviour, string purchaseId, string productId, int num, int amount, System.Action<string, bool> finishCallback, System.Action successCallback = null) {
			// Input is locked here; applyPurchaseFlow, started below, unlocks it on its first
			// step.
			UIManager.instance.LockInput();

			// The currency code sent to the server is the one saved by an earlier store query
			// further down; with none saved, GetString returns an empty string.
			string currencyCode = PlayerPrefs.GetString("currencyCode");
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

			PlayerPrefs.SetInt("cancelflug", 1);

			// リトライ対策
			if(ServiceLocator<GoogleIABEventListener>.Instance.isPurchasing){
				// A purchase already in progress makes this call report false at once, before any
				// server request.
				finishCallback(DataModel.MoneyType.Gem.Name, false);
				yield break;
			}

			Hashtable applyResult = null;
			// applyPurchaseFlow runs as its own coroutine on behaviour; its callback hands back a
			// hash with result and purchaseKey, and a null applyResult means it is still running.
			behaviour.StartCoroutine (applyPurchaseFlow(purchaseId, currencyCode, delegate(Hashtable hash) {
				applyResult = hash;
			}));
			while (applyResult == null) {
				yield return null;
			}

			HashAccessor appHa = new HashAccessor(applyResult);
			bool isApplySuccess = appHa.getBool("result");
			string purchaseKey = appHa.getString("purchaseKey");
			// A server refusal ends here with false; the matching notice windows were already
			// shown inside applyPurchaseFlow.
			if (!isApplySuccess) {
				finishCallback(DataModel.MoneyType.Gem.Name, false);
				yield break;
			}

			List<GoogleSkuInfo> productList = null;
			string[] productIds = new string[]{productId};
			MATItem item = new MATItem ();
			string priceData = string.Empty;
			double rowPlice = 0;
			// The price comes from priceAmountMicros in millionths of the currency unit, e.g.
			// 1200000000 micros gives 1200. The price string fills the tracking item, and the
			// currency code and micros are saved to PlayerPrefs for the next apply request.
			ServiceLocator<GoogleIABEventListener>.Instance.queryInventoryList (productIds, delegate(List<GoogleSkuInfo> products) {
				productList = products;
				rowPlice = (float)productList[0].priceAmountMicros/(float)1000000;
				priceData = rowPlice.ToString();
				item.name = productList[0].productId;
				item.unitPrice = double.Parse (priceData, NumberStyles.Currency);
				item.quantity = 1;
				item.revenue = double.Parse (priceData, NumberStyles.Currency);
				PlayerPrefs.SetString("currencyCode", productList[0].priceCurrencyCode);
				PlayerPrefs.SetString("priceAmountMicros", productList[0].priceAmountMicros.ToString());
			}, delegate(string error) {
				// A query error yields an empty list, which both ends the wait and triggers the
				// false result at the count check.
				productList = new List<GoogleSkuInfo>();
			});
			while (productList == null) {
				yield return null;
			}
			
			if(productList.Count <= 0){
				finishCallback(DataModel.MoneyType.Gem.Name, false);
				yield break;
			}

			// Waits out any store purchase that started while the query ran.
			while (ServiceLocator<GoogleIABEventListener>.Instance.isPurchasing) {
				yield return null;
			}

			bool isFinished = false;
			Hashtable resultHash = null;
			// All three callbacks set isFinished, but only the first supplies resultHash; the
			// other two leave it null, which leads to the false branch at the end. getProductPrice
			// gives the store price when product info has arrived, otherwise the table price.
			ServiceLocator<GoogleIABEventListener>.Instance.purchaseProduct (productList[0].productId, num, purchaseKey, getProductPrice(purchaseId), delegate(GooglePurchase transaction, Hashtable hash) {
				isFinished = true;
				resultHash = hash;
			}, delegate {
				isFinished = true;
			}, delegate {
				isFinished = true;
			});

			while(!isFinished){
				yield return null;
			}

			if (resultHash != null) {
				// The int stored under result selects one of the ValidationType cases below.
				GoogleIABEventListener.ValidationType result = (GoogleIABEventListener.ValidationType)((int)resultHash["result"]);
				switch (result) {
				case GoogleIABEventListener.ValidationType.Unprocessed:{
					// For Unprocessed and Processed, finishCallback reports false from the OK
					// button, and isFinished is reused to wait for that window to close.
					isFinished = false;
					string title = msgTable.getMessage("WindowMsg_159_Title");
					string body = msgTable.getMessage("WindowMsg_159_Body");
					string button = msgTable.getMessage("WindowMsg_OK");
					commonWindow.pushOneButtonWindow (title, body, button, null, (Hashtable hash) => {
						finishCallback(DataModel.MoneyType.Gem.Name, false);
						isFinished = true;
					},-30.0f);
					while(!isFinished){
						yield return null;
					}
					}break;
				case GoogleIABEventListener.ValidationType.Processed:{
					isFinished = false;
					string title = msgTable.getMessage("WindowMsg_184_Title");
					string body = msgTable.getMessage("WindowMsg_184_Body");
					string button = msgTable.getMessage("WindowMsg_OK");
					commonWindow.pushOneButtonWindow (title, body, button, null, (Hashtable hash) => {
						finishCallback(DataModel.MoneyType.Gem.Name, false);
						isFinished = true;
					},-30.0f);
					while(!isFinished){
						yield return null;
					}
					}break;
				case GoogleIABEventListener.ValidationType.Success:{
					// On Success the OK button applies the purchased contents, runs
					// successCallback and then reports true; the analytics calls after the wait
					// run only once OK is pressed.
					isFinished = false;
					Hashtable purchaseHash = (Hashtable)resultHash["purchase"];
					HashAccessor purchaseHa = new HashAccessor(purchaseHash);
					Hashtable resourceHash = purchaseHa.getHash("resources");
					HashAccessor resourceHa = new HashAccessor(resourceHash);

					int pgemAmount = purchaseHa.getInt("pgem");
					int fgemAmount = purchaseHa.getInt("fgem");
					// The total shown is paid plus free gems, e.g. pgem 100 and fgem 20 give 120;
					// the message also lists both parts along with the product's price text and
					// name.
					int addGemAmount = pgemAmount+fgemAmount;
					
					string message = StringUtil.format(msgTable.getMessage("WindowMsg_003_Body"), addGemAmount, getProductPriceText(purchaseId), getProductName(purchaseId), pgemAmount, fgemAmount);
					commonWindow.pushOneButtonWindow (msgTable.getMessage("WindowMsg_003_Title"), message, msgTable.getMessage("WindowMsg_OK"), null, (Hashtable hash) => {
						getContents(purchaseHa);
						if (successCallback != null) {
							successCallback();
						}
						finishCallback(DataModel.MoneyType.Gem.Name, true);
						isFinished = true;
					},-30.0f, null, true, true);
					while(!isFinished){
						yield return null;
					}

					MATItem[] matitem = {item};
	// Reports the purchase with the item, revenue and currency taken from the inventory query.
	MATBinding.MeasureActionWithEventItems("purchase_Android", matitem, matitem.Length, double.Parse(priceData, NumberStyles.Currency), productList[0].priceCurrencyCode, System.String.Empty, 1, "", "");

	//Facebookログ記録
	string fbkey =  productList[0].productId; 
                    // The product id is logged as the only item, with quantity 1 and the store
                    // price.
                    Dictionary<string, object> fbitem = new Dictionary<string, object>();
                    fbitem.Add(fbkey, 1);
                    Facebook.Unity.FB.LogPurchase((float)rowPlice, productList[0].priceCurrencyCode, fbitem);

	//fox広告タグ計測
		FoxPlugin.addParameter("_price", rowPlice.ToString());
		// Price and currency are added as parameters before the LTV and purchase events are sent.
		FoxPlugin.addParameter("_currency" , productList[0].priceCurrencyCode);
		FoxPlugin.sendLtv(7524);
		FoxPlugin.sendEventPurchase("Purchase_Android", null, null, null, null, getProductName(purchaseId), rowPlice, 1, productList[0].priceCurrencyCode);

					//課金後のキーを削除
					PlayerPrefs.SetString("purchaseKey", string.Empty);
					
					}break;
				}
			} else {
				// A null resultHash comes from either purchase callback that carries no hash, and
				// reports false.
				finishCallback(DataModel.MoneyType.Gem.Name, false);
				yield break;
			}
			
			yield break;
		}

		/// <summary>
		/// Keyから商品IDを取得.
		/// </summary>
		/// <returns>商品ID.</returns>
		/// <param name="key">Key.</param>
		public static string getPurchaseProductId(string key) {
			// Maps a purchase item key to its Android store product id through the item table.
			PurchaseitemTableAccessor table = Singleton<PurchaseitemTableAccessor>.Instance;
			return table.getAndroidId(key);
		}

		/// <summary>
		/// 購入可不可をサーバーに問い合わせ.
		/// thin_data:
		/// 0=不可; 1=可; -2=誕生日未設定
		/// </summary>
		public static IEnumerator applyPurchaseFlow(string purchaseId, string curcode, System.Action<Hashtable> endCallback) {
			UIManager.instance.UnlockInput ();

			MessageTableAccessor msgTable = (MessageTableAccessor)Singleton<MessageTableAccessor>.Instance;

			// One key is created per call and saved to PlayerPrefs; it is reused on every pass of
			// the loop and returned to the caller, which passes it to the store purchase.
			string purchaseKey = createPurchaseKey();
			PlayerPrefs.SetString("purchaseKey", purchaseKey);

			bool didProcessCheck = false; // Retryを表示する為エラー中もwhileを解除します
			Hashtable applyResult = null;
			bool result = false;

			//timecheckの為一旦通信を外に出す
			while (!didProcessCheck) {
				// applyResult is cleared on each pass so the wait below tracks this pass's reply;
				// a null reply leaves it null, so the wait goes on.
				applyResult = null;
				ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
					WebApiClient api = (WebApiClient)sender;
					api.applyPurchase(delegate(object res) {
						if (res != null) {
							applyResult = (Hashtable)res;
						}
					}, purchaseKey, purchaseId, curcode);
				});
				while (applyResult == null) {
					yield return null;
				}

				MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
				// During purchase maintenance the notice is shown through GameRestarter and the
				// flow stops here.
				if (mainte.isMaintenannce(MainteAnnounce.MainteType.Purchase)) {
					ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "purchase");
					yield break;
				}
				else {
					// The reply's apply hash holds a result code, which is matched against
					// PurchaseApplyRes.
					HashAccessor applyHa = new HashAccessor((Hashtable)applyResult["apply"]);

					int applyRes = applyHa.getInt("result");
					switch ((PurchaseApplyRes)applyRes) {
						// A missing birthday opens the birthday window. A null reply or a negative
						// result code ends the loop with result false, while a successful save
						// leaves didProcessCheck false, so the apply request is sent again.
						case PurchaseApplyRes.UnsetBirthday:
							{
								GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "setBirthdayWindow");
								bool didSetBirthday = false;
								Hashtable hashSetBirthday = null;
								GameObject obj = GameObject.Instantiate(prefab) as GameObject;
								obj.GetComponent<setBirthdayWindow>().setup((Hashtable hash) => {
									didSetBirthday = true;
									hashSetBirthday = hash;
								});

								while (!didSetBirthday) {
									yield return null;
								}
								if (hashSetBirthday == null) {
									// backwards
									didProcessCheck = true;
									break;
								}
								else {
									HashAccessor setBirthdayHa = new HashAccessor(hashSetBirthday);
									int setBirdsayRes = setBirthdayHa.getInt("result");
									if (setBirdsayRes < 0) {
										// didSetBirthday is reused to wait for the error window's
										// OK.
										didSetBirthday = false;
										commonWindow.pushOneButtonWindow (msgTable.getMessage("WindowMsg_176_Title"), msgTable.getMessage("WindowMsg_176_Body"), msgTable.getMessage("WindowMsg_OK"), null, (Hashtable hash) => {
											didSetBirthday = true;
										},-30.0f, null, true);
										
										// backwards
										didProcessCheck = true;
										while(!didSetBirthday){
											yield return null;
										}
									}
								}
							}
							break;

						case PurchaseApplyRes.Invalid:
							{
								// jpyen is this purchase's amount, max the limit and total the
								// amount already spent, e.g. total 9000 plus 1200 reaches a max of
								// 10000, so the item-specific limit notice is shown.
								int jpyen_per_transaction = applyHa.getInt("jpyen");
								int max_jpyen = applyHa.getInt("max");
								int sum_jpyen = applyHa.getInt("total");
								bool didProcessCheck2 = false; // Retryを表示する為エラー中もwhileを解除します

								if (sum_jpyen >= max_jpyen) {
									commonWindow.pushOneButtonWindow (msgTable.getMessage("WindowMsg_161_Title"), msgTable.getMessage("WindowMsg_161_Body"), msgTable.getMessage("WindowMsg_OK"), null, (Hashtable hash) => {
										didProcessCheck2 = true;
									},-30.0f, null, true);
								}

								// The value of purchased points has exceeded the upper limit.
								else if (sum_jpyen + jpyen_per_transaction >= max_jpyen) {
									// The item name in the notice starts as the local message text
									// and is replaced by the store's item name when that lookup is
									// non-empty.
									string bodyKey = msgTable.getMessage("SystemMsg_"+purchaseId+"_Dbg");
									
									PurchaseitemTableAccessor pt = (PurchaseitemTableAccessor)Singleton<PurchaseitemTableAccessor>.Instance;
									string platformItem = ServiceLocator<GoogleIABEventListener>.Instance.getPurchaseItemName(pt.getAndroidId(purchaseId));
									if(string.Empty != platformItem){
										bodyKey = platformItem;
									}

									commonWindow.pushOneButtonWindow (msgTable.getMessage("WindowMsg_162_Title"), StringUtil.format(msgTable.getMessage("WindowMsg_162_Body"), bodyKey), msgTable.getMessage("WindowMsg_OK"), null, (Hashtable hash) => {
										didProcessCheck2 = true;
									},-30.0f, null, true);
								}
								
								while(!didProcessCheck2){
									yield return null;
								}

								// Each refusal case ends the loop with result false once its
								// window closes.
								didProcessCheck = true;
							}
							break;

						// Only Valid sets result to true.
						case PurchaseApplyRes.Valid:
							result = true;
							didProcessCheck = true;
							break;

						case PurchaseApplyRes.Ineligible:
							{
								bool didProcessCheck2 = false; // Retryを表示する為エラー中もwhileを解除します
								commonWindow.pushOneButtonWindow (msgTable.getMessage("WindowMsg_588_Title"), msgTable.getMessage("WindowMsg_588_Body"), msgTable.getMessage("WindowMsg_OK"), null, (Hashtable hash) => {
									didProcessCheck2 = true;
								},-30.0f, null, true);
								while(!didProcessCheck2){
									yield return null;
								}
								didProcessCheck = true;
							}
							break;
						case PurchaseApplyRes.MaxedOut:
							{
								bool didProcessCheck2 = false; // Retryを表示する為エラー中もwhileを解除します
								commonWindow.pushOneButtonWindow (msgTable.getMessage("WindowMsg_361_Title"), msgTable.getMessage("WindowMsg_361_Body"), msgTable.getMessage("WindowMsg_OK"), null, (Hashtable hash) => {
									didProcessCheck2 = true;
								},-30.0f, null, true);
								while(!didProcessCheck2){
									yield return null;
								}
								didProcessCheck = true;
							}
							break;
						// Other codes leave didProcessCheck false, so the loop sends the request
						// again.
						default:
							// internal error.
							break;
					}
				}
			}
			// buyGemProcess reads these two entries with getBool and getString.
			Hashtable hash_result = new Hashtable();
			hash_result.Add("result", result);
			hash_result.Add("purchaseKey", purchaseKey);
			if(endCallback != null){
				endCallback(hash_result);
			}
		}

		/// <summary>
		/// 購入に使うキーを生成
		/// </summary>
		/// <returns>The purchase key.</returns>
		/// <param name="retry">If set to <c>true</c> retry.</param>
		public static string createPurchaseKey(bool retry = false) {
			// The key joins user id, the current Unix time and a retry or normal suffix with
			// underscores.
			return UserDataHolder.Own.UserId + "_" + ClockTimer.getUnixTime(System.DateTime.Now).ToString() + "_" + (retry ? "retry" : "normal");
		}

		/// <summary>
		/// Server result codes for the apply request; -2 marks the unset-birthday case.
		/// </summary>
		private enum PurchaseApplyRes {
			UnsetBirthday = -2,
			Invalid = 0,
			Valid = 1,
			Ineligible = 101,
			MaxedOut = 102,
		}

		/// <summary>
		/// Gets the contents.
		/// </summary>
		/// <param name="ha">Ha.</param>
		private static void getContents(HashAccessor ha) {
			UserStatus whole = UserDataHolder.Own.Status;
			
			// モンスター追加
			if (ha.hasKey("monsters")) {
				// Each monster entry is added to the summon cache, and the status count is then
				// synced to the cache's total.
				Hashtable monsters = ha.getHash("monsters");
				foreach (DictionaryEntry monster in monsters) {
					ServiceLocator<summonMonsterCache>.Instance.addMonster(new summonMonsterStatus((Hashtable)monster.Value));

				}
				whole.MonsterCount = ServiceLocator<summonMonsterCache>.Instance.MonsterCount;
			}
			
			// リソース更新
			if (ha.hasKey("resources")) {
				// Each resources key overwrites the matching wallet, just as in sendGemToResource.
				HashAccessor resources = ha.getHashAccessor("resources");
				foreach (string key in resources.Keys) {
					UserStatus.Wallet wallet = whole.getWallet(DataModel.MoneyType.getByName(key));
					wallet.Value=resources.getInt(key);
				};
			}
		}
		
		/// <summary>
		/// 商品価格テキスト取得(GP連携)----こっちを使う
		/// Idを指定して商品価格のテキストを取得する
		/// 商品リストを受信できている場合はテキストの頭にコードを付加した文字列を
		/// 商品リストを受信できていない場合は"/"を頭に付加した文字列を
		/// 戻り値
		/// 商品価格テキスト(string)
		/// </summary>
		/// <param name="id">Identifier（Idを指定）.</param>
		public static string getProductPriceText(string id){
			string priceText = string.Empty;
			bool isProductsReceived = false;
			// N0 formats with no decimals for the Japanese store and N2 with two elsewhere, e.g.
			// 1200 gives 1,200 or 1,200.00 under a culture with comma grouping.
			string ST0 = "N0";
			if( NestUtil.IsJapaneseStore() != true ){
				ST0 = "N2";
			}

			PurchaseitemTableAccessor purchaseitem = (PurchaseitemTableAccessor)Singleton<PurchaseitemTableAccessor>.Instance;
			isProductsReceived = ServiceLocator<GoogleIABEventListener>.Instance.isProductsReceived();
			// With store data the text is the currency symbol plus the store price; without it,
			// the table price is formatted into the local monetary-unit message.
			if(isProductsReceived == true) {
				string androidId = purchaseitem.getAndroidId(id);
				float price = ServiceLocator<GoogleIABEventListener>.Instance.getProductPrice(androidId);
				string symbol = ServiceLocator<GoogleIABEventListener>.Instance.getCurrencySymbol(androidId);
				priceText = symbol + price.ToString(ST0);
			}
			if (isProductsReceived == false){
				priceText = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MonetaryUnit"), getProductPrice(id).ToString(ST0));
			}
			return priceText;
		}
		
		/// <summary>
		/// 商品価格取得(GP連携)
		/// Idを指定して商品価格を取得する
		/// 商品リストを受信できている場合はストアの商品情報より取得する
		/// 商品リストを受信できていない場合はローカル変数を引用して仮データで表示する
		/// 戻り値
		/// 商品価格(float)
		/// </summary>
		/// <param name="id">Identifier（Idを指定）.</param>
		public static float getProductPrice(string id){
			float price = 0f;
			PurchaseitemTableAccessor purchaseitem = (PurchaseitemTableAccessor)Singleton<PurchaseitemTableAccessor>.Instance;
			bool isProductsReceived = false;
			isProductsReceived = ServiceLocator<GoogleIABEventListener>.Instance.isProductsReceived();
			// Store price when the product list has arrived, otherwise the table's local amount
			// for the id.
			if(isProductsReceived == true) {
				string androidId = purchaseitem.getAndroidId(id);
				price = ServiceLocator<GoogleIABEventListener>.Instance.getProductPrice(androidId);
			}
			if(isProductsReceived == false) {
				price = purchaseitem.getJpyen(id);
			}
			return price;
		}
		
		/// <summary>
		/// 商品名取得(GP連携)
		/// Idを指定して商品名を取得する
		/// 商品リストを受信できている場合はストアの商品情報より取得する
		/// 商品リストを受信できていない場合はローカル変数を引用して仮データで表示する
		/// 戻り値
		/// 商品名(string)
		/// </summary>
		/// <param name="id">Identifier（Idを指定）.</param>
		public static string getProductName(string id){
			string itemName = string.Empty;
			bool isProductsReceived = false;
			PurchaseitemTableAccessor purchaseitem = (PurchaseitemTableAccessor)Singleton<PurchaseitemTableAccessor>.Instance;
			isProductsReceived = ServiceLocator<GoogleIABEventListener>.Instance.isProductsReceived();
			if(isProductsReceived == true) {
				string androidId = purchaseitem.getAndroidId(id);
				itemName = ServiceLocator<GoogleIABEventListener>.Instance.getProductName(androidId);
				// Store names are cut at the first '(' and trailing spaces are removed, e.g. "Gem
				// Pack (Game)" becomes "Gem Pack".
				int cutIndex = itemName.IndexOf('(');
				if(0 <= cutIndex) {
					itemName = itemName.Remove(cutIndex);
				}
				while(itemName.EndsWith(" ")){
					itemName = itemName.Remove(itemName.Length-1);
				}
			}
			if(isProductsReceived == false) {
				MessageTableAccessor message = (MessageTableAccessor)Singleton<MessageTableAccessor>.Instance;
				// Without store data the local message keyed by the purchase id is used.
				itemName = message.getMessage("SystemMsg_" + id + "_Dbg");
			}
			return itemName;
		}
	}
}
