/*
 * Fills one shop row that sells either a resource amount or a gem pack, chosen by splitting the
 * row id on underscores. The first part names the currency; gem ids carry a pack key and an image
 * index, while other ids carry an image index and either a fixed amount or a percentage of
 * capacity. setup stores the parsed currency, amount and price, sets the name, price and mask, and
 * sets the image. The press handlers then buy using those fields: gems go through a store purchase
 * coroutine, and other resources go through a gem-to-resource coroutine. setData turns the row
 * into a limited pack, with a limit display and a list of pack contents that the detail and
 * post-purchase windows show.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DataModel;


public class ShopItemObjFillingResources : ShopItemObjFillingBase
{
	//=========================================================================================

	//	SerializeField.

	//=========================================================================================

	//	アイテム画像.
	[SerializeField] private utilityObject image_ = null;
	// 数表示.
	[SerializeField] private SpriteText valueText_ = null;

	// 数表示以下の親オブジェ.
	[SerializeField] private GameObject amountRoot_ = null;
	// 商品名.
	[SerializeField] private TextMesh storeName_ = null;

	// 説明ボタン.
	[SerializeField] private UIButton detailButton_ = null;

	// 購入可能数表示以下の親オブジェ.
	[SerializeField] private GameObject possessionRoot_ = null;
	// 購入可能数ボタン.
	[SerializeField] private UIButton possessionButton_ = null;
	// 購入可能数.
	[SerializeField] private SpriteText possessionNum_ = null;
	// 「購入可能数」というテキストの表示オブジェ.
	[SerializeField] private SpriteText possessionText_ = null;

	// 特殊テキスト表示用.
	[SerializeField] private GameObject textImageRoot_ = null;


	//=========================================================================================

	//	member.

	//=========================================================================================
	private MoneyType resouceType_;
	/// <summary>
	/// Units the row sells: for a pack, the sum of paid and free gems; otherwise the fixed or
	/// percentage amount computed in setup.
	/// </summary>
	private int      amount_;
	/// <summary>
	/// Assigned only in the non-gem branch of setup, and passed as the price to the pack detail
	/// windows.
	/// </summary>
	private int      price_;
	private int      imageIndex_ = 0;

	/// <summary>
	/// Set after the first setup, so the gem image's 20-unit upward nudge happens only once however
	/// often setup repeats.
	/// </summary>
	private bool isInitialized_ = false;

	/// <summary>
	/// Set by setData. It gates the hiding of the detail and limit views in setup, the
	/// beginner-shop check in pressMainButton, and the window in successCallback.
	/// </summary>
	private bool isLimitedItem_ = false;

	/// <summary>
	/// Created once in setData and reused on later calls.
	/// </summary>
	private GameObject textImageObj_ = null;

	/// <summary>
	/// Pack contents as item id and amount pairs, built in setData and passed to both detail
	/// windows.
	/// </summary>
	private List<KeyValuePair<string, int>> packItems_ = null;
	private string name_;
	private string imageName_ = null;
	private string monsterId_ = null;

	/// <summary>
	/// Image name pattern: currency name (or "ruby" for gems) and a zero-padded three-digit index,
	/// for example index 7 gives "shop_goods_ruby_007".
	/// </summary>
	private string utilGoodsImageNameFormat = "shop_goods_{0}_{1:D3}";

	//=========================================================================================

	//	実装.

	//=========================================================================================


	/// <summary>
	/// ボタンの情報を埋めるコールバック関数.
	/// </summary>
	public override void setup(string buildingId, ShopItemObjRoot rootObj, Action<string> buildCallback, Action<string> tapCallback) 
	{
		// ベース.
		base.setup(buildingId, rootObj, buildCallback, tapCallback);


		// ----------------------------------------
		// 制限付きの商品の場合は購入理可能数をパネルに追加する.
		if (isLimitedItem_ == false)
		{
			// 制限が無い場合は非表示にする.
			detailButton_.gameObject.SetActive(false);
			possessionRoot_.gameObject.SetActive(false);
		}


		// ----------------------------------------
		// 数量.
		string[] tmp = buildingId_.Split('_');
		// Gem ids need at least four parts (currency, two key parts, image index) and other ids at
		// least three (currency, image index, amount or percent). Fewer parts throw when indexed,
		// and non-numeric parts throw from int.Parse.
		string type = tmp[0];
		resouceType_ = MoneyType.getByName(type);

		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;

		if (resouceType_.IsGem)
		{
			string        key = tmp[1] + "_" + tmp[2];
			imageIndex_ = int.Parse(tmp[3]);

			PurchaseitemTableAccessor purchaseitemTableAccessor = Singleton<PurchaseitemTableAccessor>.Instance;
			// Pack size is the paid plus the free gems listed for the key.
			amount_ = (int)purchaseitemTableAccessor.getPgem(key) + (int)purchaseitemTableAccessor.getFgem(key);

			string productName = PoliticMapEditModules.BuyResourceFlow.getProductName(key);

			rootObj.setName(string.Empty);
			storeName_.text = productName;
			name_ = productName;
			valueText_.Text = StringUtil.ToSeparatorString(amount_);

			if (isInitialized_ == false)
			{
				image_.transform.localPosition += new Vector3(0.0f, 20.0f, 0.0f);
			}

			rootObj.setPriceTextMesh(
				null,
				0,
				PoliticMapEditModules.BuyResourceFlow.getProductPriceText(key),
				-1
			);
			rootObj.Button.transform.localScale = Vector3.one;

			rootObj.unsetMask();
		}
		else
		{
			// 石油の場合に残り量が表示される仕様なので、
			// 初回のときはアイテム数は表示しない.
			storeName_.text = string.Empty;
			amountRoot_.SetActive(false);

			imageIndex_ = int.Parse(tmp[1]);

			UserStatus user = UserDataHolder.Own.Status;

			UserStatus.Wallet wallet = user.getWallet(MoneyType.getByName(type));

			int walletCap = wallet.Capacity;
			int walletVal = wallet.Value;

			// Free room in the wallet; the full-fill option buys exactly this.
			int vacancy = walletCap - walletVal;


			if (buildingId.EndsWith("%"))
			{
				// Percent ids end in "%". With capacity 1000 and value 300, "50%" buys 500, while
				// "100%" or more buys the 700 of remaining room rather than the full capacity.
				int percent = int.Parse(tmp[2].Remove(
					tmp[2].Length - 1 // 最後の"%"は除外して数字だけにする.
				));

				amount_ = (percent < 100)
					? (int)((float)walletCap * (float)percent / 100.0f)
					: vacancy;
				if (percent < 100)
				{
					rootObj.setName(StringUtil.format(
						message.getMessage("SystemMsg_ShopResourceNameRatio"),
						message.getMessage(resouceType_.MessageId),
						percent
					));
				}
				else
				{
					rootObj.setName(StringUtil.format(
						message.getMessage("SystemMsg_ShopResourceNameFull"),
						message.getMessage(resouceType_.MessageId)
					));
				}
			}
			else
			{
				amount_ = int.Parse(tmp[2]);
				// Fixed amounts are named by the currency's local name followed directly by the
				// number.
				rootObj.setName(resouceType_.LocalName + amount_.ToString());
			}

			rootObj.Button.transform.localScale = Vector3.one;

			// Masked when nothing would be bought or the amount does not fit: with 700 free, 500
			// stays open but 800 is masked.
			if (amount_ == 0 || amount_ > vacancy)
			{
				rootObj.setMask(string.Empty, false);
			}
			else
			{
				rootObj.unsetMask();
			}


			// The price is the gem value of the amount; for a percentage row it is recomputed from
			// the current wallet on each setup.
			price_ = resouceType_.toGem(amount_);
			rootObj.setPrice(
				MoneyType.Gem,
				price_,
				string.Empty,
				-1);
		}

		setImage();

		if (isInitialized_ == false)
		{
			isInitialized_ = true;
		}


		// 数表示の編集.
		// 数表示は一旦setSizeのため100固定としているのでparameter.jsonからではなく
		// ここで直打ちしている.
		localizeTextScale.LangScale[] scale = new localizeTextScale.LangScale[] {
			new localizeTextScale.LangScale("es", 0.6f)
		};
		// The amount text gets a 0.6 factor for Spanish.
		Vector2 scale2 = localizeTextScale.Instance.getScale(scale, valueText_.transform);
		valueText_.transform.localScale = scale2;
	}


	/// <summary>
	/// 画像の設定.
	/// </summary>
	public override void setImage()
	{
		if (resouceType_.IsGem)
		{
			image_.AnimName = StringUtil.format(utilGoodsImageNameFormat,
				"ruby",
				imageIndex_);
		}
		else
		{
			image_.AnimName = StringUtil.format(utilGoodsImageNameFormat,
				resouceType_.Name,
				imageIndex_);
		}
	}


	/// <summary>
	/// 資源ボタンのコールバック関数.
	/// </summary>
	public override void pressMainButton()
	{
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay("nt_sys_000");


		// [CheckAuth]
		// 期間判定は購入側で行っているのでweb要求をおこなわない.
		if (isLimitedItem_ && !UserDataHolder.Own.Status.isBeginnerShopAvailable(false))
		{
			// A limited item outside the beginner-shop window stops here with a notice. The
			// window's close callback does nothing, so no purchase follows.
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

			string title   = msgTable.getMessage("WindowMsg_588_Title");
			string body    = msgTable.getMessage("WindowMsg_588_Body");
			string okMsg   = msgTable.getMessage("WindowMsg_OK");

			SceneManager.PrefabEndCallback wndCb = delegate (Hashtable hash)
			{
				// 処理失敗:購入は不可能.
				// 超相心配だがガードとして改ざんされても購入ができない状況にしておく.
				return;
			};

			// PopupCommonで対応できるので、プレハブない.
			commonWindow.pushOneButtonWindow(title, body, okMsg, null, wndCb, -30.0f, null);
			return;
		}

		// ----------
		if (TapCallback != null)
		{
			// The tap callback receives the currency name before the purchase starts.
			TapCallback(resouceType_.Name);
		}

		buyResource();
	}


	/// <summary>
	/// 資源ボタンのコールバック関数.
	/// </summary>
	public override void pressDetailButton()
	{
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay("nt_sys_000");


		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

		// The detail window opens in view-only mode (buy false) with the pack contents, price and
		// name under a fixed title.
		Hashtable hash = new Hashtable() {
			{ ShopPackageDetailWindow.buyKey_g, false },
			{ ShopRoot.itemsHashKey_g, packItems_ },
			{ ShopPackageDetailWindow.moneyTypeKey_g, null },
			{ ShopPackageDetailWindow.priceKey_g, price_ },
			{ ShopPackageDetailWindow.packNameKey_g, name_ },
			{ ShopPackageDetailWindow.limitedItem_g, true },
			{ ShopPackageDetailWindow.titleKey_g, messageTable.getMessage("WindowMsg_590_Title") },
		};

		// パッケージ詳細ウィンドウを開く.
		openShopPackageDetailWindow(hash);
	}


	/// <summary>
	/// ジェムパッケージ購入処理ウィンドウを開く.
	/// パラメータで渡す文字列の取得が一緒ので共通で使用するように変更.
	/// </summary>
	private void openShopPackageDetailWindow(Hashtable hash)
	{
		// The window result is ignored; the empty callback only fills the push call's parameter.
		SceneManager.PrefabEndCallback callback = (Hashtable result) =>
		{
		};

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		// The window is pushed on top with the previous scene kept visible.
		sceneManager.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>("shopPackageDetailWindow"), hash, null, callback);
	}



	/// <summary>
	/// マスク部分が押下時のコールバック.
	/// </summary>
	public override void pressMaskButton()
	{
		SoundPlayer sound = ServiceLocator<SoundPlayer>.Instance;
		sound.sePlay("nt_sys_000");
	}


	//------------------------------------------------------------


	private enum PurchaseApplyRes
	{
		UnsetBirthday = -2,
		Invalid = 0,
		Valid,
	}


	/// <summary>
	/// 資源を購入する.
	/// </summary>
	private void buyResource()
	{
		UserStatus status = UserDataHolder.Own.Status;
		if (resouceType_.IsGem)
		{
			// [CheckAuth]
			string[] param = buildingId_.Split('_');
			string key = param[1] + "_" + param[2];
			// Gem rows buy through the store: the key is rebuilt from id parts 1 and 2 and mapped
			// to a product id.
			string productId = PoliticMapEditModules.BuyResourceFlow.getPurchaseProductId(key);
			// OSの購入選択肢と重なります.
			ServiceLocator<ClockTimer>.Instance.setRestartable(false);


			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;


			// During purchase maintenance, the announce message is shown and the finish callback
			// gets an empty string on close; no store flow starts.
			if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Purchase))
			{
				commonWindow.pushOneButtonWindow(
					msgTable.getMessage("WindowMsg_173_Title"),
					Singleton<MainteAnnounce>.Instance.Message,
					msgTable.getMessage("SystemMsg_OK"),
					null,
					delegate(Hashtable hash)
					{
						ButtonFinishCallback(string.Empty);
					},
					0.0f
				);
				return;
			}

			// A store purchase of quantity 1 runs as a coroutine on this component. Its completion
			// hands the name to the finish callback and re-enables clock restart, and
			// successCallback is passed along as well.
			StartCoroutine(
				PoliticMapEditModules.BuyResourceFlow.buyGemProcess(
					this,
					key,
					productId,
					1,
					amount_,
					delegate(string name, bool success)
					{
						ButtonFinishCallback(name);
						ServiceLocator<ClockTimer>.Instance.setRestartable(true);			
					},
					successCallback
				)
			);
		}
		else
		{
			// 購入可否確認.
			if (status.WalletGem.Value < price_)
			{
				// With too few gems, the purchase inquiry window opens, and on close the finish
				// callback receives the no-gem marker instead of a currency name.
				commonWindow.pushPurchaseInquiryWindow(null, delegate (Hashtable hash)
				{
					// 購入が失敗だったのでコールバックを返すようにする.
					ButtonFinishCallback(ShopRoot.noGemMessage_g);
				});
				return;
			}

			// ----------------------------------------
			gemToResource(resouceType_, amount_, delegate()
			{
				// 完了
				ButtonFinishCallback(resouceType_.Name);
			});
		}
	}



	/// <summary>
	/// The completion flag is not checked: callback runs whether the flow reports complete or not.
	/// </summary>
	private void gemToResource(
		MoneyType moneyType,
		int       amount,
		Action    callback)
	{
		StartCoroutine(
			PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(
				moneyType,
				amount,
				true,
				delegate(bool complete)
				{
					if (callback != null)
					{
						callback();
					}
				},
				false				// コスト追加なし.
			)
		);
	}



	public void setData(
		HashAccessor dataHash,
		ShopItemObjRoot rootObj)
	{
		// ----------------------------------------
		isLimitedItem_ = true;

		detailButton_.gameObject.SetActive(true);

		imageName_ = dataHash.getString("image_id");


		// ----------------------------------------
		MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;

		possessionRoot_.gameObject.SetActive(true);
		possessionText_.Text = messageTableAccessor.getMessage("SystemMsg_Shop_PurchaseLimit");

		// A max_cnt of 0 shows the unlimited text. Otherwise the remaining count is shown, for
		// example max 3 with cnt 1 shows 2, and a cnt at or above the max masks the row with the
		// end text.
		possessionLimit_ = dataHash.getInt("max_cnt");
		int possedCount = dataHash.getInt("cnt");

		if (possessionLimit_ == 0)
		{
			possessionNum_.Text = messageTableAccessor.getMessage("SystemMsg_Shop_PurchaseLimitFree");
		}
		else
		{
			possessionNum_.Text = StringUtil.format(messageTableAccessor.getMessage("SystemMsg_Shop_PurchaseLimitNum"), Mathf.Max(possessionLimit_ - possedCount, 0));

			// 回数が無ければ制限のマスクをかける.
			if (possessionLimit_ <= possedCount)
			{
				rootObj.setMask(messageTableAccessor.getMessage("SystemMsg_Shop_PurchaseLimitEnd"), true);
			}
		}


		// ----------------------------------------
		packItems_ = new List<KeyValuePair<string, int>>();

		HashAccessor processes = dataHash["inbox"];

		List<string> keys = processes.getKeyList();
		// The first pack entry is a fixed item id with amount_, the value setup last assigned; if
		// setup has not run yet, it is 0.
		packItems_.Add(new KeyValuePair<string, int>("item03_0000401", amount_));
		// Every entry under "inbox" is appended in key-list order.
		foreach (string key in keys)
		{
			HashAccessor process = processes[key];

			string itemId = process.getString("item_id");
			int itemAmount = process.getInt("amount");
			packItems_.Add(new KeyValuePair<string, int>(itemId, itemAmount));

			// When no image id was given, the first monster reward found supplies monsterId_;
			// later entries do not replace it.
			if (string.IsNullOrEmpty(imageName_) && string.IsNullOrEmpty(monsterId_))
			{
				// 報酬アイテム生成.
				RewardItem rewardItem = new RewardItem(itemId, itemAmount, 0);
				if (rewardItem.Category == "monster")
				{
					monsterId_ = rewardItem.ParameterId;
				}
			}
		}

		// 残り時間のテキストオブジェクトを生成.
		if (null == textImageObj_)
		{
			string languageAssetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
			// The prefab comes from the current language asset and is placed under textImageRoot_
			// at its origin.
			GameObject textImagePrefab = SceneResources.load<GameObject>(languageAssetName, "shopLimitedItemText");

			textImageObj_ = (GameObject)Instantiate(textImagePrefab);
			textImageObj_.transform.parent = textImageRoot_.transform;
			textImageObj_.transform.localPosition = Vector3.zero;
		}
	}


	public void setDetailBtnActive(bool active)
	{
		detailButton_.gameObject.SetActive(active);
	}


	/// <summary>
	/// After a successful purchase, a limited pack shows its contents in the same detail window
	/// with a different title; other rows show nothing.
	/// </summary>
	private void successCallback()
	{
		if (isLimitedItem_)
		{
			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

			Hashtable hash = new Hashtable() {
                { ShopPackageDetailWindow.buyKey_g, false },
                { ShopRoot.itemsHashKey_g, packItems_ },
                { ShopPackageDetailWindow.moneyTypeKey_g, null },
                { ShopPackageDetailWindow.priceKey_g, price_ },
                { ShopPackageDetailWindow.packNameKey_g, name_ },
                { ShopPackageDetailWindow.limitedItem_g, true },
				{ ShopPackageDetailWindow.titleKey_g, messageTable.getMessage("WindowMsg_587_Title") },
			};

			// パッケージ詳細ウィンドウを開く.
			openShopPackageDetailWindow(hash);
		}
	}
}
