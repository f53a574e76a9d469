/*
 * Shows a window that offers to exchange a source item the user holds for a destination item, and
 * sends the chosen count to the server. onStart adds a full-screen mask that closes the window and
 * registers the Android back action. setup(data) then fills the icon, texts and buttons from the
 * ExchangeItemData component on the given object, and it must run before any button is pressed. A
 * button press runs pushedExchangeBtn, which starts the requestExchangeToServer coroutine. On
 * success it pushes the finish view; otherwise it shows an error window. Both end through
 * endCallback, which calls toBack, and onClose releases the icons and buttons through free.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ExchangeItemView : HudScenePrefab {
	/// <summary>
	/// The value of the response's "result" field that counts as success; any other parsed value
	/// leads to makeErrorWindow.
	/// </summary>
	private const int IS_SUCCESS_EXCHANGE = 0;

	[SerializeField]
	private Transform icon_;	

	[SerializeField]
	private SpriteText topTitle_;

	[SerializeField]
	private SpriteText textExchangeItem_;

	[SerializeField]
	private SpriteText textExchangeCnt_;

	[SerializeField]
	private Transform onlyOneExchangeBtnTransform_;

	[SerializeField]
	private Transform oneExchangeBtnTransform_;

	[SerializeField]
	private Transform tenExchangeBtnTransform_;		

	/// <summary>
	/// The count used by the multi-exchange button, the canExchangeTimes check and the count text.
	/// </summary>
	private static readonly int MAX_TIMES_TO_EXCHANGE = 10;
	/// <summary>
	/// Only one of the two icons is created per setup: the item icon for non-monster destinations,
	/// the pooled monster icon for monsters.
	/// </summary>
	private GameObject	itemIconObject_ = null;
	private monsterIcon monsterIconObject_ = null;
	private GameObject maskTex;

	/// <summary>
	/// At most the one/ten pair or the lone single button exists after setup; free destroys
	/// whichever were created.
	/// </summary>
	private GameObject oneExchangeBtn;
	private GameObject tenExchangeBtn;
	private GameObject onlyOneExchangeBtn;
	/// <summary>
	/// The object passed to setup, read again when a request is sent and handed on to the finish
	/// view.
	/// </summary>
	private GameObject exchangeItemData;

	protected override IEnumerator onStart( Hashtable initHash )
	{
		maskTex = (GameObject)GameObject.Instantiate( SceneResources.load<GameObject>("globalAssets.unity3d", "mask") );
		maskTex.transform.parent = transform;
		maskTex.transform.localPosition = Vector3.forward;

		var hud = ServiceLocator<HudRoot>.Instance;
        // Doubling the half-sizes gives a mask covering the whole screen, so a tap anywhere
        // outside the content reaches the mask.
        var windowSize = new Vector2( hud.ScreenWidthHalf * 2.0f, hud.ScreenHeightHalf * 2.0f );

        UIButton maskSprite = maskTex.GetComponent<UIButton>();
        maskSprite.SetSize( windowSize.x , windowSize.y );
        maskSprite.SetValueChangedDelegate(
			(obj) => {
				onBack();
			}
		);

		// The returned id is kept so that onClose pops exactly this back-key action.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( onBack );
		topTitle_.Text = string.Empty;
		textExchangeItem_.Text = string.Empty;
		textExchangeCnt_.Text = string.Empty;

		return null;
	}

	public void setup( GameObject data ) {
		// With null data the texts stay empty from onStart and no buttons exist, so no exchange
		// can be started.
		if( data == null ) return;

		exchangeItemData = data;
		ExchangeItemData accessorMethods = exchangeItemData.GetComponent<ExchangeItemData>();

		// The active destination id drives the icon, the name text and the equipment check in
		// createExchangeButton.
		string newItemId = accessorMethods.getActiveDstObjectId();
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		setupIconObject( newItemId, itemTable );

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		topTitle_.Text = msgTable.getMessage("WindowMsg_435_Title");

		string srcItemId = accessorMethods.getSrcItemId();
		string srcItemName = msgTable.getLocalMessageFormat( itemTable.getNameId( srcItemId ), 1 );
		string newItemName = msgTable.getLocalMessageFormat( itemTable.getNameId( newItemId ), 1 );
		var itemAmountToExchangeOne = accessorMethods.getSrcItemAmountToExchangeOne();

		textExchangeItem_.Text = StringUtil.format( msgTable.getMessage("WindowMsg_435_Body1"),
				srcItemName, StringUtil.ToSeparatorString(itemAmountToExchangeOne), newItemName );

		createExchangeButton( srcItemId );
	}

	private void createExchangeButton( string srcItemId ) {
		var userItemBag = UserDataHolder.Own.ItemBag;
		var srcItem =  userItemBag.getForRead(srcItemId);
		// If the bag returns the empty sentinel (the user holds none of the source item), no
		// button is created and the window only shows texts.
		if( srcItem == UserItem.empty_g ) return;

		var userHasSrcItemAmount = srcItem.Amount;

		MessageTableAccessor msgHolder = Singleton<MessageTableAccessor>.Instance;
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;		

		var exchangeItemData = this.exchangeItemData.GetComponent<ExchangeItemData>();	

		// Both conditions are needed for the one/ten pair. For example, an equipment destination
		// always takes the else branch, whatever amount is held, and gets a single button at its
		// own anchor.
		if( exchangeItemData.canExchangeTimes( MAX_TIMES_TO_EXCHANGE, userHasSrcItemAmount ) && itemTable.getCategory(exchangeItemData.getActiveDstObjectId()) != "equipment"  ){
			// The count text is filled with three zeros and the maximum count, here 10.
			textExchangeCnt_.Text = StringUtil.format( msgHolder.getMessage("WindowMsg_435_Body2"),
												  0,
												  0,
												  0,
												  MAX_TIMES_TO_EXCHANGE );

			oneExchangeBtn = createBtn( 1, oneExchangeBtnTransform_, msgHolder.getMessage("SystemMsg_ItemExchange_ExchangeOne") );

			string btnTitle = StringUtil.format( msgHolder.getMessage("SystemMsg_ItemExchange_ExchangeMulti"), MAX_TIMES_TO_EXCHANGE );

			tenExchangeBtn = createBtn( MAX_TIMES_TO_EXCHANGE, tenExchangeBtnTransform_, btnTitle );

		}else{
			textExchangeCnt_.Text = string.Empty;

			onlyOneExchangeBtn = createBtn( 1, onlyOneExchangeBtnTransform_, msgHolder.getMessage("SystemMsg_ItemExchange_ExchangeOne") );
		}
	}

	/// <summary>
	/// Passing pushedExchangeBtn to ExchangeBtn.setup means a press calls back with this button's
	/// count, 1 or 10. The instance is centred on the given anchor and labelled.
	/// </summary>
	private GameObject createBtn(  int manytimes, Transform parent, string btnTitle ) {
		GameObject exchangeBtnInstance = GameObject.Instantiate( SceneResources.load<GameObject>("globalAssets.unity3d", "exchangeBtn") );
		var exchangeBtnComponent = exchangeBtnInstance.GetComponent<ExchangeBtn>();
		exchangeBtnComponent.setup( manytimes, pushedExchangeBtn );

		exchangeBtnInstance.transform.parent = parent;
		exchangeBtnInstance.transform.localPosition = Vector3.zero;

		var uiButton = exchangeBtnInstance.GetComponent<UIButton>();
		uiButton.Text = btnTitle;

		return exchangeBtnInstance;
	}

	/// <summary>
	/// Locks input and shows the loading panel, queues the exchange call through
	/// RpcQueue.sequential, then polls once per frame until the callback sets isEnd. Only then does
	/// it hide the panel and unlock input.
	/// </summary>
	public IEnumerator requestExchangeToServer( int numToExchange ) {
		// Starts non-zero, so only a parsed result of 0 counts as success.
		int result = 1;
		bool isEnd = false;

		UIManager.instance.LockInput();

		var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);

		var accessorMethods = exchangeItemData.GetComponent<ExchangeItemData>();
		// The table id is read at request time, which needs setup to have stored exchangeItemData.
		int exchangeId = accessorMethods.getActiveExchangeTableId();

		var rpc = ServiceLocator<RpcQueue>.Instance;
		rpc.sequential(
			delegate( object sender ) {
				var webCl = (WebApiClient)sender;

				webCl.exchangeItem( exchangeId, numToExchange, (r) =>{
					// A null response skips both success and error handling, but isEnd is still
					// set, so input unlocks and the window stays open.
					if( r != null ){
						var hash = new HashAccessor((Hashtable)r);
						result = hash.getInt("result");

						// The response is stored on the data component before branching, so the
						// finish view reads it through the same exchangeItemData object.
						accessorMethods.setFinishExchangedData( (Hashtable)r );
				
						if( result == IS_SUCCESS_EXCHANGE ){
							GameObject prefabItemExchangeFinishViewPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "exchangeItemFinishView");
							// The finish view is pushed with this view kept visible. endCallback
							// runs when it ends and closes this window through toBack.
							ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev (
								prefabItemExchangeFinishViewPrefab,
								null,
								(inst) => {
									inst.GetComponent<ExchangeItemFinishView>().setup( exchangeItemData );
								},
								endCallback
							);												
						}else{	//何らかの理由でresult != 0だった時
							makeErrorWindow( result );
						}
					}

					// Set on every path through the callback, which releases the wait loop.
					isEnd = true;
				});
			}
		);

		while( isEnd == false ) yield return null;

		connectingPanel.onDisable();

		UIManager.instance.UnlockInput();
		yield break;
	}

	/// <summary>
	/// Maps the server result code to a title and body message pair. Codes not listed fall to the
	/// default and reuse the 436 pair. The OK button ends in endCallback, so dismissing the error
	/// also closes this window.
	/// </summary>
	private void makeErrorWindow( int result ) {
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		string titleMsg = null;
		string bodyMsg = null;

		switch( (ResultCode)result ) {

			case ResultCode.INSUFFICIENT_ITEM :
				titleMsg = msgTable.getMessage("WindowMsg_436_Title");
				bodyMsg = msgTable.getMessage("WindowMsg_436_Body");				
				break;

			case ResultCode.INVALID_EXCHANGE_TARGET :
				titleMsg = msgTable.getMessage("WindowMsg_437_Title");
				bodyMsg = msgTable.getMessage("WindowMsg_437_Body");				
				break;

			case ResultCode.IS_NOT_ITEM :
				titleMsg = msgTable.getMessage("WindowMsg_438_Title");
				bodyMsg = msgTable.getMessage("WindowMsg_438_Body");				
				break;

			case ResultCode.INSUFFICIENT_SPACE :
				titleMsg = msgTable.getMessage("WindowMsg_439_Title");
				bodyMsg = msgTable.getMessage("WindowMsg_439_Body");				
				break;

			case ResultCode.EXCHANGE_DOUBT :
				titleMsg = msgTable.getMessage("WindowMsg_443_Title");
				bodyMsg = msgTable.getMessage("WindowMsg_443_Body");				
				break;

			case ResultCode.CAN_NOT_ADD :
				titleMsg = msgTable.getMessage("WindowMsg_572_Title");
				bodyMsg = msgTable.getMessage("WindowMsg_572_Body");				
				break;

			case ResultCode.SUCCESS :
				break;

			default :
				titleMsg = msgTable.getMessage("WindowMsg_436_Title");
				bodyMsg =  msgTable.getMessage("WindowMsg_436_Body");				
				break;
		}

		commonWindow.pushOneButtonWindow(
			titleMsg,
			bodyMsg,
			msgTable.getMessage("SystemMsg_OK"),
			null,
			endCallback
		);
	}

	/// <summary>
	/// Frees icons and buttons first, then pops the back action using the id stored in onStart,
	/// then defers to the base close.
	/// </summary>
	protected override IEnumerator onClose(){
		close();
		HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );
		return base.onClose();
	}

	void pushedExchangeBtn( int numToExchange ){
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		// The count comes from the pressed button's setup, so one press sends either 1 or 10.
		StartCoroutine( requestExchangeToServer(numToExchange) );
	}

	void close() {
		free();
	}

	public void onBack() {
		// Unlike toBack, this deletes without checking whether the scene is foremost or already
		// deleting.
		onDelete(null);
	}

	void toBackButton() {
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		toBack();
	}

	public void toBack() {
		// Ignores the request while another scene is in front or deletion is already under way, so
		// repeated callbacks delete only once.
		if( IsFowardScene == false || isDeleting ) {
			return;
		}

		onDelete(null);
	}	

	/// <summary>
	/// Monster destinations take an icon from the shared pool, set up by the item's parameter id.
	/// All other categories instantiate the itemIcon prefab and set its sprite by item id.
	/// </summary>
	void setupIconObject( string itemId, ItemTableAccessor itemTable ){
		string itemCategory = itemTable.getCategory(itemId); 

		if( itemCategory == "monster" ){//モンスターのアイコン
			monsterIconObject_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIconObject_.transform.parent = icon_;
			monsterIconObject_.transform.localPosition = Vector3.back;
			monsterIconObject_.transform.localScale = Vector3.one;

			string monsterId = itemTable.getParameterId( itemId );
			monsterIconObject_.setup( monsterId );
			monsterIconObject_.gameObject.SetActive(true);

		}else{//アイテム・装備・カードのアイコン
			itemIconObject_ = (GameObject)GameObject.Instantiate( SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon") );
			itemIconObject_.transform.parent = icon_;
			itemIconObject_.transform.localPosition = Vector3.zero;
			itemIconObject_.transform.localScale = Vector3.one;
			itemIconObject_.GetComponent<itemObject>().setSprite( itemId );
			itemIconObject_.SetActive(true);
		}
	}

	void endCallback( Hashtable ret ){
		toBack();
	}

	void free() {
		if( monsterIconObject_ != null ){
			// The monster icon is detached before going back to the pool, so destroying this view
			// later cannot destroy a pooled object.
			monsterIconObject_.transform.parent = null;
			monsterIconObject_.free();
			// Every reference is nulled after release, so calling free again does nothing.
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monsterIconObject_ );
			monsterIconObject_ = null;
		}

		if( itemIconObject_ != null ){
			GameObject.Destroy( itemIconObject_ );
			itemIconObject_ = null;
		}

		if( oneExchangeBtn != null ){
			GameObject.Destroy( oneExchangeBtn );
			oneExchangeBtn = null;
		}

		if( tenExchangeBtn != null ){
			GameObject.Destroy( tenExchangeBtn );
			tenExchangeBtn = null;
		}

		if( onlyOneExchangeBtn != null ){
			GameObject.Destroy( onlyOneExchangeBtn );
			onlyOneExchangeBtn = null;
		}
	}

}
