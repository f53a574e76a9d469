/*
 * Shows a confirmation screen for evolving a summoned monster, with status views of the current
 * and evolved forms side by side and a row of material slots copied from the caller. onStart reads
 * everything from the init hashtable, builds the views and fills the slots. It then pushes a
 * header and a back-key action, which onClose pops again. Pressing Yes either closes at once with
 * a result table or starts a coroutine that buys missing items with gems through a server call and
 * then tops up missing mana. Every exit goes through onDelete: null marks a cancel, and otherwise
 * a hashtable carries the evolve and bought-item flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using DataModel;


public class SummonMonsterEvolutionConfirmation : HudScenePrefab
{
	private const int alreadyBuyError = -4;
	[SerializeField]
	private Transform baseStatusRoot_;
	[SerializeField]
	private Transform nextStatusRoot_;
	[SerializeField]
	private SpriteText confirmationText_;
	[SerializeField]
	private UIButton yesBtn_;
	[SerializeField]
	private UIButton noBtn_;
	[SerializeField]
	private SummonMonsterEvolutionMaterial[] itemRoots_;

	/// <summary>
	/// Both views are created in setMonster and released in onClose, which hands their pooled icons
	/// back.
	/// </summary>
	private SummonMonsterEvolutionStatusView baseView_; 
	private SummonMonsterEvolutionStatusView nextView_;
	/// <summary>
	/// Holds the server id of the monster being evolved (status.Id, not its table MonsterId); it is
	/// sent with the item purchase request.
	/// </summary>
	private int baseMonsterId;

	public static readonly string baseStatusKey_g = "base";
	public static readonly string nextIdKey_g = "nextId";
	public static readonly string reasonMsgKey_g = "attentionMsg";
	public static readonly string noEnoughItemKey_g = " noEnoughItem";

	/// <summary>
	/// Mana still missing for the evolution; any value above zero sends Yes through the mana
	/// purchase flow.
	/// </summary>
	private int emptyCost_;
	public static readonly string emptyCostKey_g = "emptyCost";

	public static readonly string itemsKey_g = "items";
	/// <summary>
	/// True while required items are short but can be bought; it is read from the init hash and
	/// cleared once the purchase succeeds.
	/// </summary>
	private bool noEnoughItem;

	protected override IEnumerator onStart (Hashtable initHash)
	{
		gameObject.name = StringUtil.replaceClone(gameObject.name);

		summonMonsterStatus baseStatus = (summonMonsterStatus)initHash[baseStatusKey_g];
		string nextId = initHash[nextIdKey_g].ToString();
		setMonster(baseStatus, nextId);

		
		emptyCost_ = (int)initHash[emptyCostKey_g];
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		string message = msgTable.getMessage("SystemMsg_EvoConfirmation");
		// A non-empty reason message replaces the default prompt. Yes then stays enabled only when
		// noEnoughItem is true, because that case goes through the item purchase flow. The hash
		// must carry a bool under noEnoughItemKey_g whenever it carries a reason.
		if (initHash.Contains(reasonMsgKey_g)) {
			string msg = initHash[reasonMsgKey_g].ToString();
			noEnoughItem = (bool)initHash[noEnoughItemKey_g];
			if (msg.Length > 0) {
				message = msg;
				if(!noEnoughItem){
					yesBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				}
			}
		}
		confirmationText_.Text = message;
		
		yesBtn_.Text = msgTable.getMessage("SystemMsg_Evolution");
		noBtn_.Text = msgTable.getMessage("SystemMsg_Cancel");
		yesBtn_.SetValueChangedDelegate(obj => toEvolution());
		noBtn_.SetValueChangedDelegate(obj => {
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
			toBack();
		});
		
		// One item prefab is shared by all slots, and each slot instantiates its own icon from it.
		GameObject itemObject = ItemIObjectStatus.createPrefab();
		SummonMonsterEvolutionMaterial[] baseItemRoot = (SummonMonsterEvolutionMaterial[])initHash[itemsKey_g];
		// The caller's material array must have at least as many entries as itemRoots_; each slot
		// copies the id and amount of the matching entry.
		for(int i = 0 ; i < itemRoots_.Length ; i++){
			itemRoots_[i].setup(itemObject);
			itemRoots_[i].copyItemMaterial(baseItemRoot[i]);
		}
		
		yield return null;

		// The header layout and back-key action pushed here are popped in onClose.
		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(
			Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_069"),
			toBack,
			null,
			null
		);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
	}

	public void setMonster( summonMonsterStatus status, string evoMonsterId )
	{
		summonMonsterStatus nextStatus = new summonMonsterStatus();
		nextStatus.setupInitMonster(-1, evoMonsterId, status.Skills);
		
		// Units above the base monster's starting unit carry over to the evolved form: a base unit
		// of 1 and a current unit of 3 raise the new status's unit by 2.
		int baseUnit = Singleton<MonsterTableAccessor>.Instance.getBaseUnit(status.MonsterId);
		nextStatus.Unit += status.Unit - baseUnit;
		
		// Both views come from the same loaded prefab, with one parented at the origin of each
		// root.
		GameObject instObj = SceneResources.load<GameObject>("globalAssets.unity3d", "summonEvolutionStatus");
		baseView_ = ((GameObject) Instantiate(instObj)).GetComponent<SummonMonsterEvolutionStatusView>();
		baseView_.transform.parent = baseStatusRoot_;
		baseView_.transform.localPosition = Vector3.zero;
		
		nextView_ = ((GameObject) Instantiate(instObj)).GetComponent<SummonMonsterEvolutionStatusView>();
		nextView_.transform.parent = nextStatusRoot_;
		nextView_.transform.localPosition = Vector3.zero;
		
		baseView_.setStatus(status);
		nextView_.setStatus(nextStatus);
		baseMonsterId = status.Id;
	}
		
	private void toBack()
	{
		// Presses made while the screen is closing or covered by another scene do nothing.
		if (IsFowardScene == false || isDeleting == true) {
			return;
		}
		// A null result marks a cancel, unlike the hashtable that toEvolution passes.
		onDelete(null);
		
		var insertEventUIManager = Singleton<InsertEventUIManager>.Instance;
		insertEventUIManager.call(noBtn_.name);
		
	}
	
	protected override IEnumerator onClose ()
	{
		// Undoes the pushes made in onStart and returns both views' icons to the pool before the
		// base close runs.
		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		baseView_.free();
		nextView_.free();
		return base.onClose ();
	}

	private void toEvolution()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_002");
		
		// The default result is to evolve with no items bought; the buy flow may flip either flag.
		Hashtable res = new Hashtable(){
			{SummonMonsterEvolution.toEvoKey_g,true},
			{SummonMonsterEvolution.isBuyItemKey_g,false}
		};

		// Missing mana takes priority, and that flow also buys items when noEnoughItem is set.
		// When only items are missing the flow runs without mana. Otherwise the screen closes
		// straight away.
		if(emptyCost_>0){
			StartCoroutine(resourceAndItemBuyFlow(true, noEnoughItem, res));
		}else if(noEnoughItem){
			StartCoroutine(resourceAndItemBuyFlow(false, noEnoughItem, res));
		}else{
			onDelete(res);
		}

		// This runs on every press, even while a buy flow is still pending.
		var insertEventUIManager = Singleton<InsertEventUIManager>.Instance;
		insertEventUIManager.call(yesBtn_.name);
	}

	IEnumerator resourceAndItemBuyFlow(bool isCost, bool isItem, Hashtable res)
	{
		// itemEnd serves as the completion flag for both the shop window and the server call, so
		// it is reset before the second wait.
		bool itemEnd = false;
		bool isCancel = false;
		HashAccessor resultHash = null;

		if(isItem){
			List<KeyValuePair<string, int>> packItems_
				= new List<KeyValuePair<string, int>>();
			ItemTableAccessor itemTable_
			= Singleton<ItemTableAccessor>.Instance;

			int price_ = 0;
			for(int i = 0 ; i < itemRoots_.Length ; i++){
				// Only slots whose id contains "item" count; empty slots and mana are skipped.
				if(itemRoots_[i].ItemId==null || !itemRoots_[i].ItemId.Contains("item")){continue;}

				int inbag_ = UserDataHolder.Own.ItemBag.getAmount(itemRoots_[i].ItemId);
				// Each shortfall is priced in gems: needing 5 and holding 2 at 30 gems each adds 3
				// to the pack and 90 to price_.
				if(inbag_ < itemRoots_[i].Amount){
					int itemPrice = (int)itemTable_.getGem(itemRoots_[i].ItemId);
					price_ += itemPrice * (itemRoots_[i].Amount - inbag_);
					packItems_.Add(new KeyValuePair<string, int>(itemRoots_[i].ItemId, itemRoots_[i].Amount - inbag_));
				}
			}
			// If nothing is short after all, the screen closes with evolve set to false.
			if(packItems_.Count==0){
				res[SummonMonsterEvolution.toEvoKey_g] = false;
				onDelete(res);
				yield break;
			}

			string title_ = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_550_Title");
			string body_ = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_550_Body");
			Hashtable hash = new Hashtable(){
				{ShopPackageDetailWindow.buyKey_g, true},
				{ShopRoot.itemsHashKey_g, packItems_},
				{ShopPackageDetailWindow.moneyTypeKey_g, DataModel.MoneyType.Gem},
				{ShopPackageDetailWindow.priceKey_g, price_},
				{ShopPackageDetailWindow.packNameKey_g, title_},
				{ShopPackageDetailWindow.extShopKey_g, true},
				{ShopPackageDetailWindow.bodyTextKey_g, body_}
			};
			
			string prefabName = "shopPackageDetailWindow_buy";
			
			bool isWndClose = false;
			bool isCompleteBuyGem = false;
			// The window callback only records the outcome; the coroutine polls itemEnd once per
			// frame until the callback fires.
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>(prefabName), hash, null, result => {
				if(result == null || (bool)result[ShopPackageDetailWindow.buyKey_g]==false){
					isCancel = true;
				}else if(UserDataHolder.Own.Status.WalletGem.Value < price_){
					isWndClose = false;
					isCompleteBuyGem = false;
				}else{
					isCompleteBuyGem = true;
				}
				itemEnd = true;
			});
			while(itemEnd==false) {
				yield return null;
			}

			// On cancel the coroutine ends without calling onDelete, so this screen stays open.
			if(isCancel){
				yield break;
			}
			
			if (isCompleteBuyGem==false) {
				// The inner flow is stepped by hand and its Current is yielded so its waits pass
				// through. The loop stops as soon as its callback reports a result.
				IEnumerator buy = PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
				() => {
					return price_;
				},
				(bool b) => {
					isCompleteBuyGem = b;
					isWndClose = true;
				});
				while (buy.MoveNext()) {
					if (isWndClose) {
						break;
					}
					yield return buy.Current;
				}
			}

			// If the gems were still not bought, the coroutine stops and the screen stays open.
			if(isCompleteBuyGem == false){
				yield break;
			}

			itemEnd = false;
			var panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnable (ConnectingPanel.PanelType.Loading);
			
			// A queued RPC buys the pack for baseMonsterId, and the loading panel stays up until
			// the reply arrives.
			ServiceLocator<RpcQueue>.Instance.sequential(sender => {
				var webApi = (WebApiClient)sender;
				webApi.shopBuyEvolutionItems(baseMonsterId, results => {
					panel.onDisablePolitic();
					
					if(results == null){
						resultHash=null;
					}else{
						resultHash = new HashAccessor((Hashtable)results);
					}
					itemEnd = true;
				});
			});
			while(itemEnd == false){
				yield return null;
			}
			
			// A missing reply counts as -1. Any non-zero code shows the error window, and the
			// screen closes with evolve set to false once the window is dismissed.
			int resultCode = (resultHash!=null) ? resultHash.getInt("result") : -1;
			if(resultCode!=0){
				res[SummonMonsterEvolution.toEvoKey_g] = false;
				showErrorWindow(resultCode, ()=>onDelete(res));
				yield break;
			}
			
			// Wallet balances are overwritten with the server's values, keyed by money type name.
			var resourceHash = resultHash["resources"];
			List<string> keys = resourceHash.getKeyList();
			var st = UserDataHolder.Own.Status;
			foreach (string key in keys) {
				st.getWallet(DataModel.MoneyType.getByName(key)).Value = resourceHash.getInt(key);
			}
			
			// Bought amounts are added to the local bag. Any slot showing that item is redrawn, so
			// its shortage colour clears.
			foreach(var item in packItems_){
				var itemData = UserDataHolder.Own.ItemBag.getForUpdate(item.Key);
				itemData.Amount += item.Value;
				
				for(int i = 0 ; i < itemRoots_.Length ; i++){
					if(itemRoots_[i].ItemId==null || !itemRoots_[i].ItemId.Contains("item")){continue;}
					if(itemRoots_[i].ItemId == itemData.ItemId){
						itemRoots_[i].setItem(itemData.ItemId, itemData.Amount);
					}
				}
			}
			
			res[SummonMonsterEvolution.isBuyItemKey_g] = true;
	
			// The items are now resolved; when no mana is missing, the flow closes here with
			// isBuyItem set to true.
			noEnoughItem = false;
			if(!isCost){
				onDelete(res);
				yield break;
			}
		}

		// For a mana shortfall, the purchase flow closes the screen only when it reports
		// completion; a declined purchase leaves the screen open.
		if(isCost){
			IEnumerator buy = PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow
			(
				MoneyType.Mana, emptyCost_, true,
				(bool complete) => {
					if(complete)
					{
						onDelete(res);
					}
					return;
				}
			);
			// Advances the flow once per frame, yielding null instead of its Current.
			while( buy.MoveNext() )
			{
				yield return null;
			}
		}
	}

	/// <summary>
	/// Shows a one-button window with a fixed error title and body, and runs callback when it is
	/// dismissed.
	/// </summary>
	void showErrorWindow(int errorCode, Action callback)
	{
		string stringKey = "WindowMsg_463_Title";
		string messageKey = "WindowMsg_463_Body";
		var tabel = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushOneButtonWindow(tabel.getMessage(stringKey), tabel.getMessage(messageKey), tabel.getMessage("WindowMsg_OK"), null, (Hashtable hashTable) => {
			callback();
		}, 0, null, true, false);
	}
}
