/*
 * Drives one row of a mini shop list. setup fills an ordinary product: it takes the name and price
 * from BuyResourceFlow by purchase id, sets the gem count and image, and routes both buttons to
 * pressMainButton. setData can then turn the row into a limited pack. It shows the detail button
 * and the remaining purchase count, masks the row once the limit is reached, and collects the gem
 * plus inbox items for the detail window. setup must run before setData, because setData reads
 * gem_.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 共通ウィンドウで使用するミニショップ用ボタンクラス
/// </summary>
[RequireComponent( typeof( UIListItemContainer ) )]
public class commonWindow_MiniShopButton : MonoBehaviour
{
	/// <summary>
	/// The callback receives both ids, the purchase count (passed as 1 by pressMainButton), the gem
	/// amount and the row itself.
	/// </summary>
	public delegate void miniShopCallback(
		string purchaseId,//プロダクトID
		string productId,//アップルプロダクトID
		int num, //購入数(初めは1に設定し、お値段押したときに購入数をセットする)
		int amount,//宝石獲得数
		commonWindow_MiniShopButton btn
	);

	/// <summary>
	/// 購入ボタンのテキストメッシュ
	/// </summary>
	[SerializeField]
	private TextMesh title_;
	
	/// <summary>
	/// 価格のテキストメッシュ
	/// </summary>
	[SerializeField]
	private TextMesh priceMesh_;

	/// <summary>
	/// 獲得宝石のスプライト数値テキスト
	/// </summary>
	[SerializeField]
	private SpriteText amount_;
	
	/// <summary>
	/// 購入ボタン
	/// </summary>
	[SerializeField]
	private UIButton button_;
	
	/// <summary>
	/// 価格ボタン
	/// </summary>
	[SerializeField]
	private UIButton priceButton_;
	
	/// <summary>
	/// 宝石画像
	/// </summary>
	[SerializeField]
	private utilityObject gemSprite_;
	
	/// <summary>
	/// ボタンビューのマスク（sold out!!）
	/// </summary>
	[SerializeField]
	private UIButton maskObj_;
	
	/// <summary>//詳細ボタン
	///
	/// </summary>
	[SerializeField]
	private UIButton detailButton_;
	
	/// <summary>//所持アイコン
	///
	/// </summary>
	[SerializeField]
	private GameObject possessionRoot_;
	
	/// <summary>//所持ステータスアイコン
	///
	/// </summary>
	[SerializeField]
	private UIButton possessionButton_;
	
	/// <summary>//取得回数
	///
	/// </summary>
	[SerializeField]
	private SpriteText possessionNum_;
	
	/// <summary>//取得回数文字列
	///
	/// </summary>
	[SerializeField]
	private SpriteText possessionText_;
	
	/// <summary>
	/// Parent for the language-specific label created in setData.
	/// </summary>
	[SerializeField]
	private GameObject textImageRoot_;
	
	private int gem_;//宝石が何個もらえるのか
	private miniShopCallback callback_;//ミニショップコールバック
	private string purchaseId_;//プロダクトID(回数限定でセット)
	private string productId_;//アップルプロダクトID(回数限定でセット)
	/// <summary>
	/// Instantiated once by the first setData and then reused.
	/// </summary>
	private GameObject textImageObj_;
	/// <summary>
	/// Set to true only by setData; setup does not clear it.
	/// </summary>
	private bool isLimitedItem_;
	/// <summary>
	/// Pairs of item id and amount, with the gem entry first and the inbox items after it.
	/// </summary>
	private List<KeyValuePair<string, int>> packItems_;
	private string name_;
	private string imageName_;
	/// <summary>
	/// Holds the first monster reward's parameter id, captured only while image_id is empty.
	/// </summary>
	private string monsterId_;
	private int imageIndex_;
	/// <summary>
	/// D3 pads the index to three digits, so ("ruby", 7) gives "shop_goods_ruby_007".
	/// </summary>
	private string utilGoodsImageNameFormat = "shop_goods_{0}_{1:D3}";

	/// <summary>
	/// ゲッター。コールバック登録のためButtonを外から操作可能に
	/// </summary>
	public UIButton Button
	{
		get
		{
			return( button_ );
		}
	}

	public void setup( string purchaseId, string productId, int gemAmount, int animNumber, miniShopCallback callback )
	{
		// Starts in the ordinary-product layout; setData re-shows these parts for limited packs.
		detailButton_.gameObject.SetActive (false);
		possessionRoot_.gameObject.SetActive (false);

		imageIndex_ = animNumber;
		setImage();
		string productName = PoliticMapEditModules.BuyResourceFlow.getProductName( purchaseId );
		//ボタンテキスト設定
		title_.text = productName;
		//獲得宝石設定
		amount_.Text = StringUtil.ToSeparatorString(gemAmount);

		name_ = productName;

		// 価格設定
		priceMesh_.text = PoliticMapEditModules.BuyResourceFlow.getProductPriceText( purchaseId );
		// Places the price text at (0, 3, -1) relative to its parent.
		priceMesh_.gameObject.transform.localPosition = Vector3.back + Vector3.up * 3;

		// コールバック控えを設定
		callback_ = callback;
		// 宝石の値を変更、制限ありかどうかで挙動が変わる
		gem_ = gemAmount;
		//プロダクトID
		purchaseId_ = purchaseId;
		//アップルプロダクトID
		productId_ = productId;

		// 必要なコールバック設定
		maskObj_.gameObject.SetActive( false );
		// Both the main and price buttons lead to pressMainButton; the price handler also mirrors
		// the pressed state onto the main button.
		button_.SetInputDelegate( buttonInputAction );
		priceButton_.SetInputDelegate( priceButtonInputAction );
	}

	/// <summary>
	/// 購入処理が完了したかどうか
	/// </summary>
	/// <param name="result">結果が格納されたハッシュ</param>
	/// <returns>処理完了ならtrue</returns>
	public static bool isResultComplete( Hashtable result )
	{
		int amount = 0;
		// Completion means "ans" parses as an int, such as 120 or "120"; "yes" gives false.
		if( null != result && result.ContainsKey("ans") && int.TryParse( result["ans"].ToString(), out amount ) ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// 購入ボタンの入力イベント
	/// </summary>
	/// <param name="ptr">Pointer.</param>
	protected void ButtonPressHandler(ref POINTER_INFO ptr)
	{
		// A tap shows the main button as active before the purchase flow runs.
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
			button_.SetControlState(UIButton.CONTROL_STATE.ACTIVE );
			pressMainButton();
		}
	}

	/// <summary>
	/// 価格ボタンに来た Tap 判定をメインボタンに伝達する
	/// </summary>
	/// <param name="ptr">Ptr.</param>
	private void PassToMain( ref POINTER_INFO ptr )
	{
		// Copies the price button's state so both buttons look pressed together.
		button_.SetControlState( priceButton_.controlState );
	}

	/// <summary>
	/// マスクをかぶせるメソッド
	/// </summary>
	public void setMask(string msg = "")
	{
		// The mask takes the main button's scale. The default "" blanks its text, while null keeps
		// the earlier text.
		maskObj_.transform.localScale = button_.transform.localScale;
		maskObj_.gameObject.SetActive( true );
		maskObj_.SetControlState( UIButton.CONTROL_STATE.DISABLED );
		if(msg != null){
			maskObj_.Text = msg;
		}
		priceButton_.SetControlState( UIButton.CONTROL_STATE.DISABLED );
	}

	/// <summary>
	/// マスクを外すメソッド
	/// </summary>
	public void unsetMask()
	{
		maskObj_.gameObject.SetActive(false);
		priceButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
	}

	/// <summary>
	/// ボタンにデータを挿入するメソッド
	/// </summary>
	/// <param name="dataHash">データハッシュ</param>
	public void setData(HashAccessor dataHash)
	{
		isLimitedItem_ = true;
		//詳細ボタンを表示させる
		detailButton_.gameObject.SetActive (true);
		//購入回数表示をさせる
		imageName_ = dataHash.getString ("image_id");
		var messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
		possessionRoot_.gameObject.SetActive (true);
		possessionText_.Text = messageTableAccessor.getMessage ("SystemMsg_Shop_PurchaseLimit");
		// A max_cnt of 0 means unlimited. Otherwise the remaining count is max(max_cnt - cnt, 0):
		// max 3 and cnt 1 shows 2, and max 3 and cnt 5 shows 0 and masks the row.
		int maxCount = dataHash.getInt ("max_cnt");
		int count = dataHash.getInt ("cnt");
		if(maxCount == 0){	//表示回数が0の場合、表示は回数制限なしに共用します
			possessionNum_.Text = messageTableAccessor.getMessage("SystemMsg_Shop_PurchaseLimitFree");
		}else{
			possessionNum_.Text = StringUtil.format( messageTableAccessor.getMessage ("SystemMsg_Shop_PurchaseLimitNum"), Mathf.Max(maxCount - count, 0));
			if(maxCount <= count){
				setMask(messageTableAccessor.getMessage ("SystemMsg_Shop_PurchaseLimitEnd"));
			}
		}
		//購入額に応じた宝石の数もしくはほしいものをlistに入れる
		packItems_ = new List<KeyValuePair<string, int>> ();
		//宝石、配布サーバだとアイテム扱いになる
		packItems_.Add (new KeyValuePair<string, int>("item03_0000401", gem_));

		//以下はinBoxになります
		HashAccessor inbox = dataHash ["inbox"];
		// Each inbox key is an entry whose item_id and amount are appended in iteration order.
		foreach (string itemSNumber in inbox.getKeyList()) {
			HashAccessor itemInfo = inbox [itemSNumber];
			string itemId = itemInfo.getString ("item_id");
			int itemAmount = itemInfo.getInt ("amount");
			packItems_.Add (new KeyValuePair<string, int>(itemId, itemAmount));
			// 画像が未設定ならモンスターIDを控える
			if( ( string.IsNullOrEmpty( imageName_ ) ) && ( string.IsNullOrEmpty ( monsterId_ ) ) ) {
				// The item is wrapped in a RewardItem only to learn its category.
				var rewardItem = new RewardItem(itemId,itemAmount,0);
				if(rewardItem.Category == "monster"){
					monsterId_=rewardItem.ParameterId;
				}
			}
		}
		
		// Only the first setData loads and instantiates the label from the language asset bundle.
		if (null == textImageObj_) {
			string assetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
			var bundle = SceneResources.load<GameObject>(assetName, "shopLimitedItemText");
			textImageObj_ = Instantiate(bundle);
			textImageObj_.transform.parent = textImageRoot_.transform;
			textImageObj_.transform.localPosition = Vector3.zero;
		}
	}

	/// <summary>
	/// メインボタンタップ時の事後処理
	/// </summary>
	private void pressMainButton()
	{
		// ビギナーショップが販売期間外だったら警告
		if( this.isLimitedItem_ &&
		    false == UserDataHolder.Own.Status.isBeginnerShopAvailable( false ) ) {
			// A limited pack outside the beginner shop period only shows a warning, and the
			// callback is not invoked.
			MessageTableAccessor mess = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(
				mess.getMessage("WindowMsg_588_Title"), 
				mess.getMessage("WindowMsg_588_Body"), 
				mess.getMessage("WindowMsg_OK"),
				null,
				(Hashtable result) => { }, 
				-30.0f, 
				null, 
				true,
				false
				);
		} else {
			// The purchase count is always 1 here.
			this.callback_( this.purchaseId_, this.productId_, 1, this.gem_, this);
		}
	}

	/// <summary>
	/// 詳細ボタンが押されたときの処理
	/// </summary>
	public void pressDetailButton()
	{
		// Builds the same hash as getDetailInfos but with a different title. packItems_ is null
		// unless setData has run.
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
		Hashtable hashTable = new Hashtable {
			{ShopPackageDetailWindow.buyKey_g, false},
			{ShopRoot.itemsHashKey_g, packItems_},
			{ShopPackageDetailWindow.moneyTypeKey_g, null},
			{ShopPackageDetailWindow.priceKey_g, 0},
			{ShopPackageDetailWindow.packNameKey_g, name_},
			{ShopPackageDetailWindow.limitedItem_g, true},
			{ShopPackageDetailWindow.titleKey_g, messageTableAccessor.getMessage("WindowMsg_590_Title")},
			{commonWindow.depthKey_g, -30.0f}
		};
		openShopPackageDetailWindow (hashTable);
	}
	/// <summary>
	/// 詳細ボタンが押されたときの描写の処理
	/// </summary>
	/// <param name="hash">Hash.</param>
	private void openShopPackageDetailWindow( Hashtable hash )
	{
		// Pushes the detail window prefab with this hash and ignores its result.
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>( "shopPackageDetailWindow" ),
			hash,
			null,
			(Hashtable result) => { }
			);
	}
	/// <summary>
	/// 詳細ウィンドウに表示するアイテムリストのHashを作成して返却するメソッド
	/// </summary>
	/// <returns>浅い構造のHash</returns>
	public Hashtable getDetailInfos()
	{
		// Ordinary products have no detail info and return null.
		if (isLimitedItem_) {
			MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
			return new Hashtable {
				{ShopPackageDetailWindow.buyKey_g, false},
				{ShopRoot.itemsHashKey_g, packItems_},
				{ShopPackageDetailWindow.moneyTypeKey_g, null},
				{ShopPackageDetailWindow.priceKey_g, 0},
				{ShopPackageDetailWindow.packNameKey_g, name_},
				{ShopPackageDetailWindow.limitedItem_g, true},
				{ShopPackageDetailWindow.titleKey_g, messageTableAccessor.getMessage("WindowMsg_587_Title")},
				{commonWindow.depthKey_g, -30.0f}
			};
		} else {
			return null;
		}
	}
	/// <summary>
	/// 画像を設定するメソッド
	/// </summary>
	private void setImage()
	{
		gemSprite_.AnimName = StringUtil.format( utilGoodsImageNameFormat, "ruby", imageIndex_ );
	}

	/// <summary>
	/// 購入ボタンの入力処理
	/// </summary>
	void buttonInputAction(ref POINTER_INFO ptr)
	{
		// Only taps trigger the purchase; other events are ignored.
		if(ptr.evt != POINTER_INFO.INPUT_EVENT.TAP){
			return;
		}
		pressMainButton();
	}
	
	void priceButtonInputAction(ref POINTER_INFO ptr)
	{
		// Pressing the price button shows the main button as active, and releasing or tapping
		// returns it to normal. A tap also runs the purchase.
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
			pressMainButton();
			button_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
		} else if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS) {
			button_.SetControlState( UIButton.CONTROL_STATE.ACTIVE );
		} else if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF) {
			button_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
		}
	}
}
