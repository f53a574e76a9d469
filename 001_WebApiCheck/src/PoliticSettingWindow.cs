/*
 * Builds and runs the politic map's settings window. The window is a scroll list with rows for the
 * anima deck, repairing used traps, reloading used cannons, continuing elements, removing
 * elements, and setting an element per building id. onStart computes gold totals for the repair
 * and reload rows, wires each row to a handler and adds the rows in display order. It then waits
 * for a dragon deck request before filling the anima row and registering the back-key action.
 * Handlers chain dialog coroutines (cost window, optional overwrite question, top-up purchase) and
 * then send queued web requests whose responses update buildings and wallets. Closing saves the
 * anima deck hash when it holds entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 設定ウィンドウ
/// </summary>
public class PoliticSettingWindow : HudScenePrefab
{
	[SerializeField]
	private UIButton closeButton_;
	[SerializeField]
	private UIButton maskButton_;
	[SerializeField]
	private UIScrollList list_;
	[SerializeField]
	private SpriteText title_;
	[SerializeField]
	private SpriteText desc_;
	[SerializeField]
	private PoliticSettingWindowItem_Anima anima_;
	[SerializeField]
	private PoliticSettingWindowItem_Repair trapRepair_;
	[SerializeField]
	private PoliticSettingWindowItem_Repair cannonReload_;
	[SerializeField]
	private PoliticSettingWindowItem_Repair prevElement_;
	[SerializeField]
	private PoliticSettingWindowItem_Repair removeElement_;

	/// <summary>
	/// Service and map references are filled at the start of onStart. The button delegates and the
	/// handlers invoked later rely on them.
	/// </summary>
	private PoliticBuildingManager buildingManager_;
	private PoliticMapEdit mapEdit_;
	/// <summary>
	/// These cost snapshots are computed once in onStart, and trapRepair and cannonReload reuse
	/// them, so the amount and targets stay as they were when the window opened.
	/// </summary>
	private TargetCost repair_;
	private TargetCost reload_;
	private MessageTableAccessor msgTable_;
	private SoundPlayer soundPlayer_;

	/// <summary>
	/// Each of these building ids gets one element-setting row, added in this order after the
	/// remove-element row.
	/// </summary>
	private static string[] canAllElementSetBldIds_g = new string[]{ "bld1_003", "bld1_004", "bld1_007", "bld1_009", "bld1_005", "bld1_006" };

	/// <summary>
	/// Groups a total cost, its currency and the buildings it covers. As a struct it is copied when
	/// passed into the window coroutines.
	/// </summary>
	private struct TargetCost
	{
		public int amount_;
		public DataModel.MoneyType costType_;
		public IList<PoliticBuilding> targets_;
	}

	/// <summary>
	/// Order matters here. References are fetched first because the delegates and handlers use
	/// them. Rows are added to list_ in display order. The back-key action is pushed only after the
	/// dragon deck response arrives.
	/// </summary>
	protected override IEnumerator onStart( Hashtable initHash )
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		mapEdit_ = PoliticMap.Instance.Edit;
		buildingManager_ = PoliticMap.Instance.BuildingManager;

		// The close button plays a sound before closing, while a tap on the mask closes silently.
		closeButton_.SetInputDelegate( ( ref POINTER_INFO ptr ) => {
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP ){
				soundPlayer_.sePlay( "nt_sys_001" );
				close();
			}
		} );
		maskButton_.SetInputDelegate( ( ref POINTER_INFO ptr ) => {
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP ){
				close();
			}
		} );

		title_.Text = msgTable_.getMessage( "WindowMsg_Setting_Title1" );
		desc_.Text = msgTable_.getMessage( "SystemMsg_Setting_Desc" );

		anima_.Setup();
		list_.AddItem( anima_.GetComponent<UIListItemContainer>() );

		// トラップ修理
		repair_ = new TargetCost();
		// Example: used traps with gold repair costs of 100, 200 and 50 give amount_ 350 and an
		// enabled row. With no used traps the row is disabled at cost 0.
		repair_.targets_ = buildingManager_.UsedTraps;
		repair_.amount_ = 0;
		bool canRepair = 0 < repair_.targets_.Count;
		repair_.costType_ = DataModel.MoneyType.Gold;
		if( canRepair ){
			int total = 0;
			for( int i = repair_.targets_.Count - 1; 0 <= i; i-- ){
				PoliticBuilding building = repair_.targets_[i];
				PoliticMoney cost = building.Trap.CostForRepair;
				if( repair_.costType_ != cost.moneyType_ ){
					// If any used trap's repair cost is not gold, the costs cannot be summed, so
					// the row is built disabled with cost 0.
					canRepair = false;
					total = 0;
					break;
				}
				total += cost.amount_;
			}
			repair_.amount_ = total;
		}
		trapRepair_.setup( msgTable_.getMessage( "SystemMsg_SettingTrap_Title" ), msgTable_.getMessage( "SystemMsg_SettingTrap_Desc" ), msgTable_.getMessage( "SystemMsg_SettingTrap_Button" ), canRepair, repair_.amount_, repair_.costType_, trapRepair );
		// The auto-repair button is enabled when any trap exists at all, not only used ones.
		setupAutoChargeBtn( buildingManager_.Traps.Count > 0, trapRepair_, UserAutoChargeService.ServiceId.TrapRepair, "SystemMsg_auto_charge_repair", trapAutoRepair );
		list_.AddItem( trapRepair_.GetComponent<UIListItemContainer>() );

		// 大砲リロード
		reload_ = new TargetCost();
		// Reload costs come from each used cannon's getBulletReloadCost and are summed the same
		// way as the trap repair costs.
		reload_.targets_ = buildingManager_.UsedCannons;
		reload_.amount_ = 0;
		reload_.costType_ = DataModel.MoneyType.Gold;
		bool canReload = 0 < reload_.targets_.Count;
		if( canReload ){
			int total = 0;
			for( int i = reload_.targets_.Count - 1; 0 <= i; i-- ){
				PoliticBuilding building = reload_.targets_[i];
				PoliticMoney cost = building.Cannon.getBulletReloadCost();
				if( reload_.costType_ != cost.moneyType_ ){
					// Same rule as for traps: one reload cost in a currency other than gold builds
					// the row disabled with cost 0.
					canReload = false;
					total = 0;
					break;
				}
				total += cost.amount_;
			}
			reload_.amount_ = total;
		}
		cannonReload_.setup( msgTable_.getMessage( "SystemMsg_SettingRapid_Title" ), msgTable_.getMessage( "SystemMsg_SettingRapid_Desc" ), msgTable_.getMessage( "SystemMsg_SettingRapid_Button" ), canReload, reload_.amount_, reload_.costType_, cannonReload );

		// Auto-reload is offered when at least one rapid cannon is not still being newly built.
		PoliticBuildingCategory[] categories = new PoliticBuildingCategory[]{ PoliticBuildingCategory.RapidCannon };
		bool hasCannon = false;
		List<PoliticBuilding> cannons = buildingManager_.getBuildings( categories );
		for( int i = 0; i < cannons.Count; i++ ){
			if( !cannons[i].isNowNewBuilding ){
				hasCannon = true;
				break;
			}
		}
		setupAutoChargeBtn( hasCannon, cannonReload_, UserAutoChargeService.ServiceId.Reload, "SystemMsg_auto_charge_reload", cannonAutoReload );
		list_.AddItem( cannonReload_.GetComponent<UIListItemContainer>() );

		// エレメント継続
		prevElement_.setup( msgTable_.getMessage( "SystemMsg_SettingPrevElement_Title" ), msgTable_.getMessage( "SystemMsg_SettingPrevElement_Desc" ), msgTable_.getMessage( "SystemMsg_SettingPrevElement_Button" ), true, -1, null, setPrevElement );
		list_.AddItem( prevElement_.GetComponent<UIListItemContainer>() );

		// A canSetElement() result of 0 is taken as settable, and a single such building enables
		// the auto element button.
		bool canSetElement = false;
		List<PoliticBuilding> buildings = PoliticMap.Instance.BuildingManager.Buildings;
		for( int i = 0; i < buildings.Count; i++ ){
			if( buildings[i].canSetElement() == 0 ){
				canSetElement = true;
				break;
			}
		}
		setupAutoChargeBtn( canSetElement, prevElement_, UserAutoChargeService.ServiceId.ElementContinue, "SystemMsg_auto_charge_element", elementAutoSet );

		// エレメント解除
		removeElement_.setup( msgTable_.getMessage( "SystemMsg_SettingRemoveElement_Title" ), msgTable_.getMessage( "SystemMsg_SettingRemoveElement_Desc" ), msgTable_.getMessage( "SystemMsg_SettingRemoveElement_Button" ), true, -1, null, setRemoveElement );
		list_.AddItem( removeElement_.GetComponent<UIListItemContainer>() );

		// 建物ごとのエレメント設定
		GameObject elementPrefab = SceneResources.load<GameObject>( "settingWindowItem_element" );
		for( int i = 0; i < canAllElementSetBldIds_g.Length; i++ ){
			GameObject obj = UnityEngine.Object.Instantiate<GameObject>( elementPrefab );
			PoliticSettingWindowItem_Element item = obj.GetComponent<PoliticSettingWindowItem_Element>();
			item.setup( canAllElementSetBldIds_g[i], setElementCategory );
			list_.AddItem( item.GetComponent<UIListItemContainer>() );
		}

		// isLoaded is set even when the response is null, so the wait always ends and dragonData
		// may reach the anima row as null.
		bool isLoaded = false;
		HashAccessor dragonData = null;
		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( ( object sender ) => {
			WebApiClient client = (WebApiClient)sender;
			client.getDragonDeckEx( new WebApiClient.Responder( ( object result ) => {
				isLoaded = true;
				if( result == null ){
					return;
				}
				dragonData = new HashAccessor( (Hashtable)result );
			} ) );
		} ) );
		// Polls once per frame until the responder runs.
		while( !isLoaded ){
			yield return null;
		}

		anima_.SetupDragondata( dragonData, maskButton_.gameObject.transform );
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( close );
		yield return null;
	}

	/// <summary>
	/// Reads the auto-charge price and currency from the function table, keyed by the service id's
	/// integer value as a string. The row also gets the current enabled state from the user's bag,
	/// so it can show whether the service is already active.
	/// </summary>
	private void setupAutoChargeBtn( bool isBtnEnable, PoliticSettingWindowItem_Repair item, UserAutoChargeService.ServiceId type, string btnMsgId, System.Action callback )
	{
		UserAutoChargeServiceBag bag = UserDataHolder.Own.AutoChargeServiceBag;
		Autocharge_functionTableAccessor table = Singleton<Autocharge_functionTableAccessor>.Instance;
		string id = ((int)type).ToString();
		item.setupAutoSetting( type, msgTable_.getMessage( btnMsgId ), msgTable_.getMessage( "SystemMsg_auto_charge_active" ), isBtnEnable, bag.isEnable( type ), (int)table.getCost( id ), DataModel.MoneyType.getByName( table.getBuyResource( id ) ), callback );
	}

	/// <summary>
	/// Buys an auto-charge service in steps: an info window with duration and price, a yes/no
	/// confirmation, a top-up purchase if the wallet is short, then the request. Any refusal or
	/// failed top-up ends the coroutine without a request. A table cost of 0 or less ends it before
	/// any window opens.
	/// </summary>
	private IEnumerator onAutoChargeOk( UserAutoChargeService.ServiceId type, System.Action callback = null )
	{
		Autocharge_functionTableAccessor table = Singleton<Autocharge_functionTableAccessor>.Instance;
		UserStatus status = UserDataHolder.Own.Status;
		string id = ((int)type).ToString();
		PoliticMoney cost = default( PoliticMoney );
		cost.amount_ = (int)table.getCost( id );
		cost.moneyType_ = DataModel.MoneyType.getByName( Singleton<Autocharge_functionTableAccessor>.Instance.getBuyResource( id ) );
		if( cost.amount_ <= 0 ){
			yield break;
		}

		UserStatus.Wallet wallet = status.getWallet( cost.moneyType_ );
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

		bool isGoNext = false;
		Hashtable wndResult = null;
		// Entries are picked by the service id's value minus 1, so this array and nameIds below
		// must cover ids 1 to 6 in order. Any other value throws an index error.
		string[] bodyIds = new string[]{ "WindowMsg_617_Body", "WindowMsg_618_Body", "WindowMsg_619_Body", "WindowMsg_620_Body", "WindowMsg_620_Body", "WindowMsg_621_Body" };
		string title = msgTable.getMessage( "WindowMsg_AutoCharge_Title" );
		string bodyFormat = msgTable.getMessage( bodyIds[(int)type - 1] );
		string body = StringUtil.format( bodyFormat, new object[]{ Singleton<TimeFormatter>.Instance.formatTimeSpan_D_to_S( (int)table.getTime( id ) ) } );
		commonWindow.pushRepairWindow( title, body, cost.moneyType_, cost.amount_, null, new SceneManager.PrefabEndCallback( ( Hashtable r ) => {
			wndResult = r;
			isGoNext = true;
		} ), "WindowMsg_ToBuyGemButton" );
		while( !isGoNext ){
			yield return null;
		}
		// A null result or an answer of no cancels the purchase.
		if( wndResult == null || wndResult["ans"].ToString() == "no" ){
			yield break;
		}

		string[] nameIds = new string[]{ "SystemMsg_auto_charge_name_reload", "SystemMsg_auto_charge_name_repair", "SystemMsg_auto_charge_name_element", "SystemMsg_auto_charge_name_reinforce_g", "SystemMsg_auto_charge_name_reinforce_f", "SystemMsg_auto_charge_name_defense" };
		string confirmTitle = msgTable.getMessage( "WindowMsg_628_Title" );
		string priceFormat = msgTable.getLocalMessageFormat( "SystemMsg_Rubies", cost.amount_ );
		string serviceName = msgTable.getMessage( nameIds[(int)type - 1] );
		string confirmBody = StringUtil.format( msgTable.getMessage( "WindowMsg_628_Body" ), new object[]{ serviceName, StringUtil.format( priceFormat, new object[]{ cost.amount_ } ) } );
		bool isAnswered = false;
		bool isYes = false;
		commonWindow.pushYesNoWindow( confirmTitle, confirmBody, null, new SceneManager.PrefabEndCallback( ( Hashtable hashTable ) => {
			if( commonWindow_ContentYesNo.isResultYes( hashTable ) ){
				isYes = true;
			}
			isAnswered = true;
		} ), 0f, null, string.Empty, string.Empty );
		while( !isAnswered ){
			yield return null;
		}
		if( !isYes ){
			yield break;
		}

		// Example: a price of 300 with 120 in the wallet opens the buy flow for the 180 shortfall.
		if( wallet.Value < cost.amount_ ){
			int additionResource = Mathf.Max( cost.amount_ - wallet.Value, 0 );
			bool isCompleteBuyResource = false;
			yield return StartCoroutine( PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow( cost.moneyType_, additionResource, true, ( bool b ) => {
				isCompleteBuyResource = b;
			}, true ) );
			if( !isCompleteBuyResource ){
				yield break;
			}
		}

		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnablePolitic( ConnectingPanel.PanelType.Connecting );
		WebApiClient client = ServiceLocator<RpcQueue>.Instance.Sender;
		// Waits until the shared client is idle before sending.
		while( client.IsRunning ){
			yield return null;
		}

		// The price is deducted locally first. A resources entry in the response then overwrites
		// each listed wallet with the server's value.
		wallet.Value -= cost.amount_;
		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( ( object sender ) => {
			WebApiClient webApi = (WebApiClient)sender;
			webApi.shopBuyAutoChargeFunction( (int)type, new WebApiClient.Responder( ( object result ) => {
				HashAccessor res = new HashAccessor( (Hashtable)result );
				if( res.hasKey( "resources" ) ){
					HashAccessor resources = res["resources"];
					foreach( string key in resources.Keys ){
						UserStatus.Wallet w = UserDataHolder.Own.Status.getWallet( DataModel.MoneyType.getByName( key ) );
						w.Value = resources.getInt( key );
					}
				}
				if( res.hasKey( "func" ) ){
					UserDataHolder.Own.AutoChargeServiceBag.loadByHash( res );
				}
				// Only the element continuation purchase applies the returned cannon elements and
				// end times to the matching buildings.
				if( res.hasKey( "cannons" ) && type == UserAutoChargeService.ServiceId.ElementContinue ){
					HashAccessor cannons = res["cannons"];
					List<string> keys = cannons.getKeyList();
					for( int i = 0; i < keys.Count; i++ ){
						HashAccessor info = cannons[keys[i]];
						PoliticBuilding building = PoliticMap.Instance.BuildingManager.getByUserBuildingId( keys[i] );
						building.setElementAndEndTime( (DamageParameter.ElementType)info.getInt( "attr" ), info.getLong( "end_at" ) );
					}
				}
				// The connecting panel stays up until the response arrives and is hidden here. The
				// callback then refreshes the row.
				panel.onDisablePolitic();
				if( callback != null ){
					callback();
				}
			} ) );
		} ) );
	}

	/// <summary>
	/// Reports true to callback when the window closed with no result or a no answer, and false
	/// when the user accepted.
	/// </summary>
	private IEnumerator showUseResourceOrItemWindow( string title, string body, TargetCost cost, System.Action<bool> callback )
	{
		bool isGoNext = false;
		Hashtable wndResult = null;
		commonWindow.pushUseResourceOrItemWindow( title, body, null, cost.costType_, cost.amount_, string.Empty, -1, null, new SceneManager.PrefabEndCallback( ( Hashtable r ) => {
			wndResult = r;
			isGoNext = true;
		} ) );
		while( !isGoNext ){
			yield return null;
		}
		bool isCancelled = false;
		if( wndResult == null || wndResult["ans"].ToString() == "no" ){
			isCancelled = true;
		}
		callback( isCancelled );
	}

	/// <summary>
	/// Reports success when the wallet already covers cost.amount_, or after the buy flow completes
	/// for the shortfall. For example, a cost of 500 with 320 held buys 180. Nothing is deducted
	/// here.
	/// </summary>
	private IEnumerator checkAndBuyResourceWindow( TargetCost cost, System.Action<bool> callback )
	{
		bool isSucceeded = true;
		UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet( cost.costType_ );
		if( wallet.Value < cost.amount_ ){
			int additionResource = Mathf.Max( cost.amount_ - wallet.Value, 0 );
			bool isCompleteBuyResource = false;
			yield return StartCoroutine( PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow( cost.costType_, additionResource, true, ( bool b ) => {
				isCompleteBuyResource = b;
			}, false ) );
			if( !isCompleteBuyResource ){
				isSucceeded = false;
			}
		}
		callback( isSucceeded );
	}

	/// <summary>
	/// Asks whether existing elements may be overwritten, and reports true when the answer is not
	/// yes.
	/// </summary>
	private IEnumerator showSetOverWriteElementConfirmWindow( System.Action<bool> callback )
	{
		bool isWait = true;
		bool isCancelled = false;
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushYesNoWindow( msgTable.getMessage( "WindowMsg_342_Title" ), msgTable.getMessage( "WindowMsg_342_Body" ), null, new SceneManager.PrefabEndCallback( ( Hashtable res1 ) => {
			if( !commonWindow_ContentYesNo.isResultYes( res1 ) ){
				isCancelled = true;
			}
			isWait = false;
		} ), 0f, null, string.Empty, string.Empty );
		while( isWait ){
			yield return null;
		}
		callback( isCancelled );
	}

	/// <summary>
	/// Runs the cost window and then the funds check, and calls callback only when both pass. The
	/// charge itself is left to the work the callback starts.
	/// </summary>
	private IEnumerator decideWindow( string title, string body, TargetCost cost, System.Action callback )
	{
		bool isCancelled = false;
		yield return StartCoroutine( showUseResourceOrItemWindow( title, body, cost, ( bool result ) => {
			isCancelled = result;
		} ) );
		if( isCancelled ){
			yield break;
		}
		bool isSucceeded = false;
		yield return StartCoroutine( checkAndBuyResourceWindow( cost, ( bool result ) => {
			isSucceeded = result;
		} ) );
		if( !isSucceeded ){
			yield break;
		}
		if( callback != null ){
			callback();
		}
	}

	/// <summary>
	/// Works like decideWindow, but adds an overwrite confirmation between the two steps when
	/// elements are already set and element continuation is not active.
	/// </summary>
	private IEnumerator showSetElementConfirmWindow( string title, string body, TargetCost cost, bool isAlreadySet, System.Action callback )
	{
		bool isCancelled = false;
		yield return StartCoroutine( showUseResourceOrItemWindow( title, body, cost, ( bool result ) => {
			isCancelled = result;
		} ) );
		if( isCancelled ){
			yield break;
		}
		if( isAlreadySet && !UserDataHolder.Own.AutoChargeServiceBag.isEnable( UserAutoChargeService.ServiceId.ElementContinue ) ){
			isCancelled = false;
			yield return StartCoroutine( showSetOverWriteElementConfirmWindow( ( bool result ) => {
				isCancelled = result;
			} ) );
			if( isCancelled ){
				yield break;
			}
		}
		bool isSucceeded = false;
		yield return StartCoroutine( checkAndBuyResourceWindow( cost, ( bool result ) => {
			isSucceeded = result;
		} ) );
		if( !isSucceeded ){
			yield break;
		}
		if( callback != null ){
			callback();
		}
	}

	/// <summary>
	/// Confirms the gold repair of all traps counted at open time. On acceptance the row is
	/// disabled and its cost shown as 0 before the map editor starts the repair, so the row cannot
	/// be used twice.
	/// </summary>
	private void trapRepair()
	{
		string title = msgTable_.getMessage( "WindowMsg_069_Title" );
		string bodyFormat = msgTable_.getMessage( "WindowMsg_069_Body" );
		// amountFormat is chosen for the currency and amount, filled with the amount, and then
		// inserted into the body.
		string amountFormat = msgTable_.getLocalMessageFormat( repair_.costType_.AmountFormatMessageId, repair_.amount_ );
		string body = StringUtil.format( bodyFormat, new object[]{ StringUtil.format( amountFormat, new object[]{ repair_.amount_ } ) } );
		StartCoroutine( decideWindow( title, body, repair_, () => {
			trapRepair_.setButtonEnabled( false );
			trapRepair_.setCost( 0 );
			StartCoroutine( mapEdit_.toRepairTrapAll( repair_.amount_, repair_.costType_, repair_.targets_ ) );
		} ) );
	}

	/// <summary>
	/// After a successful purchase the row is rebuilt disabled at cost 0 and the auto button is
	/// disabled without a callback. Every currently used trap is then repaired locally with its
	/// effect, using a fresh list read rather than repair_.
	/// </summary>
	private void trapAutoRepair()
	{
		StartCoroutine( onAutoChargeOk( UserAutoChargeService.ServiceId.TrapRepair, () => {
			trapRepair_.setup( msgTable_.getMessage( "SystemMsg_SettingTrap_Title" ), msgTable_.getMessage( "SystemMsg_SettingTrap_Desc" ), msgTable_.getMessage( "SystemMsg_SettingTrap_Button" ), false, 0, repair_.costType_, trapRepair );
			setupAutoChargeBtn( false, trapRepair_, UserAutoChargeService.ServiceId.TrapRepair, "SystemMsg_auto_charge_repair", null );
			IList<PoliticBuilding> traps = PoliticMap.Instance.BuildingManager.UsedTraps;
			for( int i = traps.Count - 1; 0 <= i; i-- ){
				PoliticBuilding building = traps[i];
				building.Trap.repair();
				building.Trap.repairEffect();
			}
		} ) );
	}

	/// <summary>
	/// Mirrors trapAutoRepair for used cannons: the row and auto button are disabled, then each
	/// used cannon is reloaded with its effect.
	/// </summary>
	private void cannonAutoReload()
	{
		StartCoroutine( onAutoChargeOk( UserAutoChargeService.ServiceId.Reload, () => {
			cannonReload_.setup( msgTable_.getMessage( "SystemMsg_SettingRapid_Title" ), msgTable_.getMessage( "SystemMsg_SettingRapid_Desc" ), msgTable_.getMessage( "SystemMsg_SettingRapid_Button" ), false, 0, reload_.costType_, cannonReload );
			setupAutoChargeBtn( false, cannonReload_, UserAutoChargeService.ServiceId.Reload, "SystemMsg_auto_charge_reload", null );
			IList<PoliticBuilding> cannons = PoliticMap.Instance.BuildingManager.UsedCannons;
			for( int i = cannons.Count - 1; 0 <= i; i-- ){
				PoliticBuilding building = cannons[i];
				building.Cannon.reload();
				building.Cannon.reloadEffect();
			}
		} ) );
	}

	/// <summary>
	/// Only the auto button is disabled after the purchase, because the element changes from the
	/// response are applied inside onAutoChargeOk.
	/// </summary>
	private void elementAutoSet()
	{
		StartCoroutine( onAutoChargeOk( UserAutoChargeService.ServiceId.ElementContinue, () => {
			setupAutoChargeBtn( false, prevElement_, UserAutoChargeService.ServiceId.ElementContinue, "SystemMsg_auto_charge_element", null );
		} ) );
	}

	private void cannonReload()
	{
		string title = msgTable_.getMessage( "WindowMsg_218_Title" );
		// The body is formatted twice. The charms text for the amount goes into the message first,
		// and then the amount fills the resulting placeholder.
		string bodyFormat = StringUtil.format( msgTable_.getMessage( "WindowMsg_218_Body" ), new object[]{ msgTable_.getLocalMessageFormat( "SystemMsg_Charms", reload_.amount_ ) } );
		string body = StringUtil.format( bodyFormat, new object[]{ reload_.amount_ } );
		StartCoroutine( decideWindow( title, body, reload_, () => {
			cannonReload_.setButtonEnabled( false );
			cannonReload_.setCost( 0 );
			StartCoroutine( mapEdit_.toReloadCannonAll( reload_.amount_, reload_.costType_, reload_.targets_ ) );
		} ) );
	}

	/// <summary>
	/// Requires the nest grade to reach the ElementCoreLevel define; otherwise, or when the server
	/// reports a count of 0, the same notice window is shown. The price is the server's totalCost
	/// in Gran, zeroed when element continuation is active. On acceptance every building id from
	/// the list is sent for extension.
	/// </summary>
	private void setPrevElement()
	{
		if( buildingManager_.NestGrade < Singleton<DefinesTableAccessor>.Instance.getValueInt( "ElementCoreLevel" ) ){
			commonWindow.pushOneButtonWindow( msgTable_.getMessage( "WindowMsg_539_Title" ), msgTable_.getMessage( "WindowMsg_539_Body" ), msgTable_.getMessage( "WindowMsg_OK" ), null, null, 0f, null, true, false );
			return;
		}
		ServiceLocator<ConnectingPanel>.Instance.onEnable( ConnectingPanel.PanelType.Connecting );
		getElementList( ( HashAccessor ha ) => {
			// The panel is hidden before the null check, so a failed request leaves no panel up
			// and shows nothing.
			ServiceLocator<ConnectingPanel>.Instance.onDisable();
			if( ha == null ){
				return;
			}
			HashAccessor list = ha["list"];
			List<string> buildingIds = list.getKeyList();
			HashAccessor info = ha["info"];
			int totalCost = info.getInt( "totalCost" );
			if( UserDataHolder.Own.AutoChargeServiceBag.isEnable( UserAutoChargeService.ServiceId.ElementContinue ) ){
				totalCost = 0;
			}
			int count = info.getInt( "cnt" );
			if( count == 0 ){
				commonWindow.pushOneButtonWindow( msgTable_.getMessage( "WindowMsg_539_Title" ), msgTable_.getMessage( "WindowMsg_539_Body" ), msgTable_.getMessage( "WindowMsg_OK" ), null, null, 0f, null, true, false );
				return;
			}
			TargetCost cost = new TargetCost();
			cost.amount_ = totalCost;
			// cost.targets_ stays unset here, since decideWindow reads only the amount and
			// currency.
			cost.costType_ = DataModel.MoneyType.Gran;
			StartCoroutine( decideWindow( msgTable_.getMessage( "WindowMsg_541_Title" ), msgTable_.getMessage( "WindowMsg_541_Body" ), cost, () => {
				setPrevElemet( buildingIds );
			} ) );
		} );
	}

	/// <summary>
	/// Wraps the time-out list request and passes a null response on as null.
	/// </summary>
	private void getElementTimeOutList( System.Action<HashAccessor> callback )
	{
		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( ( object sender ) => {
			WebApiClient client = (WebApiClient)sender;
			client.getElementTimeOutList( new WebApiClient.Responder( ( object result ) => {
				if( result == null ){
					callback( null );
				}
				else{
					HashAccessor ha = new HashAccessor( (Hashtable)result );
					callback( ha );
				}
			} ) );
		} ) );
	}

	/// <summary>
	/// Same pattern for the element list used by setPrevElement.
	/// </summary>
	private void getElementList( System.Action<HashAccessor> callback )
	{
		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( ( object sender ) => {
			WebApiClient client = (WebApiClient)sender;
			client.getElementList( new WebApiClient.Responder( ( object result ) => {
				if( result == null ){
					callback( null );
				}
				else{
					HashAccessor ha = new HashAccessor( (Hashtable)result );
					callback( ha );
				}
			} ) );
		} ) );
	}

	/// <summary>
	/// Sends the ids for an element time extension. It then applies each returned cannon's element
	/// and end time and sets the gold, mana and gran wallets from the response.
	/// </summary>
	private void setPrevElemet( List<string> buildingId )
	{
		ServiceLocator<ConnectingPanel>.Instance.onEnable( ConnectingPanel.PanelType.Connecting );
		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( ( object sender ) => {
			WebApiClient client = (WebApiClient)sender;
			client.setElementTimeExtention( new ArrayList( buildingId ), new WebApiClient.Responder( ( object result ) => {
				ServiceLocator<ConnectingPanel>.Instance.onDisable();
				if( result == null ){
					return;
				}
				HashAccessor res = new HashAccessor( (Hashtable)result );
				HashAccessor cannons = res["cannons"];
				HashAccessor resources = res["resources"];
				List<string> keys = cannons.getKeyList();
				for( int i = 0; i < keys.Count; i++ ){
					HashAccessor info = cannons[keys[i]];
					PoliticBuilding building = buildingManager_.getByUserBuildingId( keys[i] );
					building.setElementAndEndTime( (DamageParameter.ElementType)info.getInt( "attr" ), info.getLong( "end_at" ) );
				}
				UserStatus status = UserDataHolder.Own.Status;
				status.WalletGold.Value = resources.getInt( "gold" );
				status.WalletMana.Value = resources.getInt( "mana" );
				status.WalletGran.Value = resources.getInt( "gran" );
			} ) );
		} ) );
	}

	/// <summary>
	/// Removes elements from every element cannon. The price is the sum of the first entry of each
	/// building's grade element cost row, in Gran. isAlreadySet is passed as true, so the overwrite
	/// question is asked unless element continuation is active. Removal sets each building to
	/// ElementType.None.
	/// </summary>
	private void setRemoveElement()
	{
		if( buildingManager_.NestGrade < Singleton<DefinesTableAccessor>.Instance.getValueInt( "ElementCoreLevel" ) ){
			commonWindow.pushOneButtonWindow( msgTable_.getMessage( "WindowMsg_539_Title" ), msgTable_.getMessage( "WindowMsg_539_Body" ), msgTable_.getMessage( "WindowMsg_OK" ), null, null, 0f, null, true, false );
			return;
		}
		IList<PoliticBuilding> buildings = buildingManager_.ElementCannons;
		if( buildings.Count == 0 ){
			commonWindow.pushOneButtonWindow( msgTable_.getMessage( "WindowMsg_539_Title" ), msgTable_.getMessage( "WindowMsg_539_Body" ), msgTable_.getMessage( "WindowMsg_OK" ), null, null, 0f, null, true, false );
			return;
		}
		TargetCost cost = new TargetCost();
		cost.amount_ = 0;
		cost.costType_ = DataModel.MoneyType.Gran;
		cost.targets_ = buildings;
		Building_gradeTableAccessor gradeTable = Singleton<Building_gradeTableAccessor>.Instance;
		for( int i = 0; i < buildings.Count; i++ ){
			ParameterTable.Array costs = gradeTable.getElement_costs( buildings[i].BuildingGradeId );
			// Element costs are stored as doubles and truncated to int.
			int elementCost = (int)(double)costs[0];
			cost.amount_ = cost.amount_ + elementCost;
		}
		string title = msgTable_.getMessage( "WindowMsg_567_Title" );
		string body = msgTable_.getMessage( "WindowMsg_567_Body" );
		StartCoroutine( showSetElementConfirmWindow( title, body, cost, true, () => {
			StartCoroutine( setElement( buildings, DamageParameter.ElementType.None ) );
		} ) );
	}

	/// <summary>
	/// Sets one element on every building with the given id that can take it, or removes elements
	/// when None is selected.
	/// </summary>
	private void setElementCategory( string buildingId, DamageParameter.ElementType selectElement )
	{
		if( buildingManager_ == null ){
			return;
		}
		List<PoliticBuilding> buildings = new List<PoliticBuilding>( buildingManager_.getByBuildingId( buildingId ) );
		if( buildings.Count == 0 ){
			commonWindow.pushOneButtonWindow( msgTable_.getMessage( "WindowMsg_539_Title" ), msgTable_.getMessage( "WindowMsg_539_Body" ), msgTable_.getMessage( "WindowMsg_OK" ), null, null, 0f, null, true, false );
			return;
		}
		bool isAlreadySet = false;
		// This callback marks isAlreadySet when any building, kept or dropped, already has a first
		// element. It drops buildings whose canSetElement() is not 0 or that are upgrading or
		// newly built.
		buildings.RemoveAll( ( PoliticBuilding pb ) => {
			if( pb.ElementTypes[0] != DamageParameter.ElementType.None ){
				isAlreadySet = true;
			}
			if( pb.canSetElement() != 0 ){
				return true;
			}
			if( pb.IsNowUpgrading || pb.isNowNewBuilding ){
				return true;
			}
			return false;
		} );
		// Choosing None means removal, so only buildings that already have an element stay.
		if( selectElement == DamageParameter.ElementType.None ){
			buildings.RemoveAll( ( PoliticBuilding pb ) => pb.ElementTypes[0] == DamageParameter.ElementType.None );
		}
		if( buildings.Count == 0 ){
			commonWindow.pushOneButtonWindow( msgTable_.getMessage( "WindowMsg_539_Title" ), msgTable_.getMessage( "WindowMsg_539_Body" ), msgTable_.getMessage( "WindowMsg_OK" ), null, null, 0f, null, true, false );
			return;
		}
		// Without element continuation, isSaveGran() must pass; otherwise a notice is shown and
		// nothing is charged.
		if( !UserDataHolder.Own.AutoChargeServiceBag.isEnable( UserAutoChargeService.ServiceId.ElementContinue ) && !UserDataHolder.Own.Status.isSaveGran() ){
			commonWindow.pushOneButtonWindow( msgTable_.getMessage( "WindowMsg_353_Title" ), msgTable_.getMessage( "WindowMsg_353_Body" ), msgTable_.getMessage( "WindowMsg_OK" ), null, null, 0f, null, true, false );
			return;
		}
		TargetCost cost = new TargetCost();
		cost.amount_ = 0;
		cost.costType_ = DataModel.MoneyType.Gran;
		cost.targets_ = buildings;
		Building_gradeTableAccessor gradeTable = Singleton<Building_gradeTableAccessor>.Instance;
		for( int i = 0; i < buildings.Count; i++ ){
			ParameterTable.Array costs = gradeTable.getElement_costs( buildings[i].BuildingGradeId );
			// The grade's element cost row is indexed by the element's numeric value. Example: two
			// buildings whose entry is 30 give 60 Gran. With element continuation active each
			// entry counts as 0, so the total is 0.
			int elementCost = (int)(double)costs[(int)selectElement];
			if( UserDataHolder.Own.AutoChargeServiceBag.isEnable( UserAutoChargeService.ServiceId.ElementContinue ) ){
				elementCost = 0;
			}
			cost.amount_ = cost.amount_ + elementCost;
		}
		string title = msgTable_.getMessage( "WindowMsg_538_Title" );
		// The body text differs for removal. The count and the first building's name stand for the
		// whole group.
		string bodyFormat = selectElement != DamageParameter.ElementType.None ? msgTable_.getMessage( "WindowMsg_538_Body" ) : msgTable_.getMessage( "WindowMsg_538_Body1" );
		string language = ServiceLocator<Configs>.Instance.DispLanguage;
		string elementName = NestUtil.convertTextInSentence( MonsterBaseStatusContainer.getElementSpriteNameContainer( selectElement ).elementNameText_, language );
		string buildingName = msgTable_.getMessageInSentence( buildings[0].BuildingNameId, 1 );
		string body = StringUtil.format( bodyFormat, new object[]{ buildings.Count, buildingName, elementName } );
		StartCoroutine( showSetElementConfirmWindow( title, body, cost, isAlreadySet, () => {
			StartCoroutine( setElement( buildings, selectElement ) );
		} ) );
	}

	/// <summary>
	/// Sends all user building ids with the element value and updates buildings and wallets from
	/// the response. The connecting panel stays up until the responder sets toNext.
	/// </summary>
	private IEnumerator setElement( IList<PoliticBuilding> buildings, DamageParameter.ElementType selectElement )
	{
		ServiceLocator<ConnectingPanel>.Instance.onEnablePolitic( ConnectingPanel.PanelType.Connecting );
		bool toNext = false;
		ArrayList idList = new ArrayList();
		foreach( PoliticBuilding pb in buildings ){
			idList.Add( pb.UserBuildingId );
		}
		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( ( object sender ) => {
			WebApiClient client = (WebApiClient)sender;
			client.setElement( idList, (int)selectElement, new WebApiClient.Responder( ( object result ) => {
				if( result == null ){
					return;
				}
				HashAccessor res = new HashAccessor( (Hashtable)result );
				HashAccessor cannons = res["cannons"];
				HashAccessor resources = res["resources"];
				List<string> keys = cannons.getKeyList();
				for( int i = 0; i < keys.Count; i++ ){
					HashAccessor info = cannons[keys[i]];
					PoliticBuilding building = buildingManager_.getByUserBuildingId( keys[i] );
					building.setElementAndEndTime( (DamageParameter.ElementType)info.getInt( "attr" ), info.getLong( "end_at" ) );
				}
				UserStatus status = UserDataHolder.Own.Status;
				status.WalletGold.Value = resources.getInt( "gold" );
				status.WalletMana.Value = resources.getInt( "mana" );
				status.WalletGran.Value = resources.getInt( "gran" );
				toNext = true;
			} ) );
		} ) );
		while( !toNext ){
			yield return null;
		}
		ServiceLocator<ConnectingPanel>.Instance.onDisablePolitic();
	}

	/// <summary>
	/// Saves the anima deck only when GetAnimaHash returns entries. It waits for any response
	/// before finishing and does not inspect the result.
	/// </summary>
	protected override IEnumerator onClose()
	{
		Hashtable hash = anima_.GetAnimaHash();
		if( hash != null && hash.Count > 0 ){
			ServiceLocator<ConnectingPanel>.Instance.onEnable( ConnectingPanel.PanelType.Connecting );
			bool isWait = true;
			ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( ( object sender ) => {
				WebApiClient client = (WebApiClient)sender;
				client.setDecks( hash, new WebApiClient.Responder( ( object result ) => {
					isWait = false;
				} ) );
			} ) );
			while( isWait ){
				yield return null;
			}
			ServiceLocator<ConnectingPanel>.Instance.onDisable();
		}
		yield return null;
	}

	/// <summary>
	/// Removes the back-key action pushed at the end of onStart, then deletes the window.
	/// </summary>
	private void close()
	{
		HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );
		onDelete( (Hashtable)null );
	}
}
