/*
 * Fills a shop row that sells a resource for gems as a one-time offer, and runs the purchase.
 * setup parses the shop key and attaches the localized one-time icon. setData then reads the price
 * and reward from a server hash, masks the row when the offer can't be bought, and sets the image
 * and labels. Pressing the row checks purchase maintenance and the gem balance in pgem_, then asks
 * for confirmation. A coroutine then sends the buy request through the RPC queue and waits for the
 * reply. It copies the returned wallet values into the user status and reports the result through
 * the finish callback.
 */
using System.Collections;
using System.Collections.Generic;
using DataModel;
using UnityEngine;


public class ShopItemObjFillingExResources : ShopItemObjFillingBase
{
	/// <summary>
	/// Server result code that selects the already-bought window in showErrorWindow; every other
	/// non-zero code gets the generic error window.
	/// </summary>
	private const int alreadyBuyError = -4;

	/// <summary>
	/// Index used in the image name; with the {1:D3} format a value of 1 becomes "001".
	/// </summary>
	private int imageIndex_ = 1;

	[SerializeField]
	private utilityObject image_;
	[SerializeField]
	private SpriteText pgemText_;
	[SerializeField]
	private SpriteText pgemTitle_;
	[SerializeField]
	private SpriteText oneTimeText_;
	[SerializeField]
	private GameObject oneTimeIconObj_;

	private DataModel.MoneyType resourceType_;
	private int amount_;
	private int price_;
	private ShopItemObjRoot rootObj_;
	private int pgem_;
	private string utilGoodsImageNameFormat = "shop_goods_{0}_{1:D3}";

	private int shopKey_;
	private GameObject oneTimeIconGo_;

	public override void setup(string buildingId, ShopItemObjRoot rootObj, System.Action<string> buildCallback, System.Action<string> tapCallback)
	{
		base.setup(buildingId, rootObj, buildCallback, tapCallback);

		// The shop key is the integer after the last underscore, so "x_12" gives 12; int.Parse
		// throws if that part is not a number.
		shopKey_ = int.Parse(buildingId.Substring(buildingId.LastIndexOf("_") + 1));

		rootObj_ = rootObj;

		rootObj.Button.transform.localScale = Vector3.one;

		rootObj.unsetMask();

		// The icon is instantiated once per row and reused on later setup calls; it is loaded from
		// the asset for the current language.
		if (oneTimeIconGo_ == null) {
			string nowLanguageAssetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
			GameObject oneTimeIconSrc = SceneResources.load<GameObject>(nowLanguageAssetName, "shopOneTimeIcon");
			oneTimeIconGo_ = (GameObject)Instantiate(oneTimeIconSrc);
			oneTimeIconGo_.transform.parent = oneTimeIconObj_.transform;
			oneTimeIconGo_.transform.localPosition = Vector3.zero;
		}

		localizeTextScale.LangScale[] langScaleArray = {
			new localizeTextScale.LangScale("es", 0.6f)
		};
		Vector2 scale = localizeTextScale.Instance.getScale(langScaleArray, pgemText_.transform);
		pgemText_.transform.localScale = scale;
		pgemTitle_.transform.localScale = scale;
	}

	/// <summary>
	/// pgem is the gem balance, used both for the price display and for the affordability check in
	/// buyResource.
	/// </summary>
	public void setData(HashAccessor dataHash, bool isBuy, int pgem)
	{
		// 値の取得
		price_ = dataHash["pay"].getInt("gem");

		HashAccessor addHash = dataHash["add"];

		List<string> addKeys = addHash.getKeyList();
		// Once "ratio" is removed, the first remaining key names the resource; if the hash holds
		// several resource keys, whichever getKeyList lists first is used.
		addKeys.Remove("ratio");
		int ratio = addHash.getInt("ratio");
		string getResourceName = addKeys[0];

		resourceType_ = DataModel.MoneyType.getByName(getResourceName);
		amount_ = addHash.getInt(getResourceName);

		// 入手個数により購入ボタン制約
		UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(resourceType_);
		int remainValue = wallet.Capacity - wallet.Value;
		// The row is masked when isBuy is set or the wallet can't hold the whole amount: capacity
		// 1000 with 900 stored leaves 100, so an amount of 150 masks it.
		bool isShorting = (!isBuy && remainValue >= amount_) ? false : true;
		if (isShorting) {
			rootObj_.setMask(string.Empty, false);
		} else {
			rootObj_.unsetMask();
		}

		// setImage reads resourceType_, so it must run after the type is set above.
		setImage();

		// シートの代入
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

		rootObj_.setPrice(DataModel.MoneyType.Gem, price_, string.Empty, pgem);
		rootObj_.setName(StringUtil.format(msgTA.getMessage(@"SystemMsg_ShopResourceNameRatio"), msgTA.getMessage(resourceType_.MessageId), ratio));

		pgem_ = pgem;
		pgemTitle_.Text = msgTA.getMessage(@"SystemMsg_ShopCompensationRuby");
		pgemText_.Text = pgem.ToString();

		oneTimeText_.Text = msgTA.getMessage(@"SystemMsg_ShopResourceSale");

		localizeTextScale.LangScale[] langScaleArray = {
			new localizeTextScale.LangScale("de", 0.7f),
			new localizeTextScale.LangScale("fr", 0.7f),
			new localizeTextScale.LangScale("es", 0.55f)
		};
		oneTimeText_.transform.localScale = localizeTextScale.Instance.getScale(langScaleArray, oneTimeText_.transform);
	}

	public override void setImage()
	{
		// 画像に設定する画像名
		if (resourceType_.IsGem) {
			// Gems use the image name "ruby" and other resources their type name; with index 1 the
			// gem image is shop_goods_ruby_001.
			image_.AnimName = StringUtil.format(utilGoodsImageNameFormat, "ruby", imageIndex_);
		} else {
			image_.AnimName = StringUtil.format(utilGoodsImageNameFormat, resourceType_.Name, imageIndex_);
		}
	}

	public override void pressMainButton()
	{
		// Reports the resource name to the tap callback before the purchase flow starts.
		if (TapCallback != null) {
			TapCallback(resourceType_.Name);
		}
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		buyResource();
	}

	public override void pressDetailButton()
	{
	}

	public override void pressMaskButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
	}

	/// <summary>
	/// Entry point of the purchase; the overload that takes a callback is the coroutine that
	/// contacts the server.
	/// </summary>
	void buyResource()
	{
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		// During purchase maintenance only the notice is shown, and the flow ends with an empty
		// finish value.
		if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Purchase)) {
			commonWindow.pushOneButtonWindow(
			msgTA.getMessage("WindowMsg_173_Title"),
			Singleton<MainteAnnounce>.Instance.Message,
			msgTA.getMessage("SystemMsg_OK"),
				null, delegate(Hashtable hashTable) {
					ButtonFinishCallback(string.Empty);
				},
				0);
			return;
		}
		// Without enough gems the flow finishes with ShopRoot.noGemMessage_g once the window
		// closes. Otherwise a successful purchase finishes with the resource name plus "_ex", and
		// a failed one with ShopRoot.errorMessage_g.
		if (pgem_ < price_) {
			commonWindow.pushOneButtonWindow(
			msgTA.getMessage("WindowMsg_519_Title"),
			msgTA.getMessage("WindowMsg_519_Body"),
			msgTA.getMessage("WindowMsg_ToBuyGemButton"),
				null, delegate(Hashtable hashTable) {
					ButtonFinishCallback(ShopRoot.noGemMessage_g);
				},
				0);
		} else {
			gemToResource(delegate(bool buyComplete) {
				if (buyComplete) {
					ButtonFinishCallback(resourceType_.Name + "_ex");
				} else {
					ButtonFinishCallback(ShopRoot.errorMessage_g);
				}
			});
		}
	}

	void gemToResource(System.Action<bool> callback)
	{
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

		string bodyString = StringUtil.format(msgTA.getMessage(@"WindowMsg_461_Body"),
		                                      price_, resourceType_.LocalName, amount_);
		string bodyString2 = StringUtil.format(msgTA.getMessage(@"WindowMsg_461_Body2"), pgem_);

		commonWindow.pushUseResourceOrItemWindow(
				msgTA.getMessage(@"WindowMsg_461_Title"),
				bodyString,
				bodyString2,
				DataModel.MoneyType.Gem, price_,
				string.Empty,
				-1,
				null,
				delegate(Hashtable hashTable) {
						// Declining the confirmation reports false without contacting the server.
						if (commonWindow_ContentYesNo.isResultYes(hashTable)) {
							StartCoroutine(buyResource(callback));
						} else {
							callback(false);
						}
					}
		);
	}

	IEnumerator buyResource(System.Action<bool> callback)
	{
		// Input stays locked and the connecting panel stays up until the reply callback sets
		// apiComplete; the loop below checks it once per frame.
		UIManager.instance.LockInput();
		ServiceLocator<ConnectingPanel>.Instance.onEnable(ConnectingPanel.PanelType.Connecting);

		HashAccessor resultHash = null;
		bool apiComplete = false;
		ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
				WebApiClient api = (WebApiClient)sender;
				api.shopBuyResourceEx(shopKey_, resourceType_, amount_, DataModel.MoneyType.Gem, price_, (object result) => {
						if (result == null) {
							resultHash = null;
						} else {
							resultHash = new HashAccessor((Hashtable)result);
						}
						apiComplete = true;
					});
			}
		);
		while (!apiComplete) {
			yield return null;
		}
		UIManager.instance.UnlockInput();
		ServiceLocator<ConnectingPanel>.Instance.onDisable();

		// A null reply is treated as result code -1, so it leads to the generic error window; only
		// 0 counts as success.
		int resultCode = (resultHash != null) ? resultHash.getInt(@"result") : -1;
		if (resultCode != 0) {
			showErrorWindow(resultCode, delegate() {
					callback(false);
				});
			yield break;
		}

		// Each returned resource value overwrites the matching wallet value, so the local status
		// takes the server's totals.
		HashAccessor resourceHash = resultHash[@"resources"];
		var keys = resourceHash.getKeyList();
		var st = UserDataHolder.Own.Status;
		foreach (var key in keys) {
			st.getWallet(DataModel.MoneyType.getByName(key)).Value = resourceHash.getInt(key);
		}

		callback(true);
	}

	void showErrorWindow(int errorCode, System.Action callback)
	{
		string title;
		string body;

		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

		if (errorCode == alreadyBuyError) {
			title = @"WindowMsg_462_Title";
			body = @"WindowMsg_462_Body";
		} else {
			title = @"WindowMsg_463_Title";
			body = @"WindowMsg_463_Body";
		}
		commonWindow.pushOneButtonWindow(msgTA.getMessage(title), msgTA.getMessage(body), msgTA.getMessage("WindowMsg_OK"), null,
		                                 delegate(Hashtable hashTable) {
				callback();
			},
				0);
	}
}
