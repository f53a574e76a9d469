/*
 * Base page for choosing one defense monster. A single slot holds the chosen monster and a
 * scrollable list shows the candidates. Subclasses supply the set, unset, auto-set and back
 * actions, and decide which monsters are unselectable. onStart reads the rarity cap and
 * parameter-rate row for the player's monster-maker grade and then calls setup, which builds the
 * slot and list, masks unselectable monsters and marks the slotted one. Taps and drags on the slot
 * and list lead into changeRental and removeRental, which keep the slot, list marker, rate detail
 * and cost label in step. The set and unset API handlers flip isSet, and the slot ignores edits
 * while it is true.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public abstract class SummonMonsterDefenseUIBase : SummonMonsterListPage
{
	protected string unitNumFormat_ = string.Empty;
	protected string unitNumSubFormat_ = string.Empty;
	[SerializeField]
	protected SummonMonsterItemStatusView statusView_;

	[SerializeField]
	protected GameObject bg_;

	[SerializeField]
	protected UIButton decideButton_;

	[SerializeField]
	protected utilityObject resourceSprite_;
	
	[SerializeField]
	protected SpriteText decideButtonLabel_;

	[SerializeField]
	protected SpriteText useResourceLabel_;

	[SerializeField]
	protected DataModel.MoneyType useResourceType_ = DataModel.MoneyType.Mana;

	[SerializeField]
	protected UIButton autoSetButton_;

	[SerializeField]
	protected utilityObject autoSetResource_;

	[SerializeField]
	protected SpriteText autoSetCost_;

	[SerializeField]
	protected UIButton unsetButton_;

	[SerializeField]
	protected SpriteText unsetButtonLabel_;

	[SerializeField]
	protected SpriteText setRarityDesc_;

	[SerializeField]
	protected SpriteText unitNumText_;

	[SerializeField]
	protected SummonMonsterDefenseDetail defenseParamDetail_;


	/// <summary>
	/// Cost of placing the current slot monster in useResourceType_; updateUseResource sets it to 0
	/// when the slot is empty.
	/// </summary>
	protected int useResourceNum_;

	/// <summary>
	/// Monster already placed when the page opens; setFirstStatus fills it and setup puts it into
	/// the slot when it is non-null.
	/// </summary>
	protected summonMonsterStatus firstStatus_ = null;

	/// <summary>
	/// True while a monster is registered as defender; tapGroupItem, droppedListItem and
	/// droppedGroupItem all return early while it is set.
	/// </summary>
	protected bool isSet = false;
	protected MessageTableAccessor msgTable_;
	protected summonMonsterCache cache_;
	protected SoundPlayer soundPlayer_;

	protected SummonMonsterListPage.SlotGroup baseGroup_;
	protected SummonMonsterScrollItemSlot baseItem_;

	protected Dictionary<int, summonMonsterCache.UnSelectableType> deckMonsters_;
	protected int canSetRarity_ = 0;
	protected string headerMsgKey_ = string.Empty;
	// 各portのhelpKey(*.yml)を定義してください
	protected string tipsKey_ = "Html_Guide72";
	protected double paramRate_;
	protected string setRarityString_ = string.Empty;
	protected string remainUnitZeroWarningString_ = string.Empty;
	/// <summary>
	/// Rate row for the current grade, indexed by rarity minus one, so a rarity-3 monster reads
	/// entry 2.
	/// </summary>
	protected ParameterTable.Array paramRateList_;
	protected Monster_defence_costTableAccessor costTableAccessor_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);

		bg_.SetActive (true);
		// The background is pushed back to z -220 while loading and returned to zero once setup
		// has finished.
		bg_.transform.localPosition = Vector3.back * 220f;

		HudMain.MultiTouchEnable = false;

		// ヘッダー追加
		HudMain.Instance.pushLayout("header", null);
		// The header's back and home buttons call toBack and toHome, and its help button opens the
		// guide named by tipsKey_.
		HudMain.Instance.Generic.setupHeader(Singleton<MessageTableAccessor>.Instance.getMessage (headerMsgKey_), toBack, toHome,
		() => {
			// ヘルプ
			HudMain.Instance.Generic.openHelpWindow(tipsKey_);
		});
		// バックキーでの動作をセット
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		yield return null;

		// パラメータ補正倍率テーブル/コスト用テーブル取得
		var monsterMakerTable = Deck_building_gradeTableAccessor.Instance;
		string[] keys = monsterMakerTable.Keys;

		var msgTable = MessageTableAccessor.Instance;
		int grade = PoliticMap.Instance.ViewerUser.HomeMap.MonsterMakerGrade;
		// Grade is 1-based while keys is 0-based, so grade 2 reads the row keyed by keys[1]; the
		// stored double is truncated to an int rarity cap.
		canSetRarity_ = (int)(double)monsterMakerTable.getMax_defence_rare (keys[grade - 1]);

		string rareStr = msgTable.getMessage ("SystemMsg_Rare1");
		// Caps from 1 to 5 pick their own message, so 3 reads "SystemMsg_Rare3"; any other value
		// keeps the Rare1 text.
		if( 1 <= canSetRarity_ && canSetRarity_ <= 5 )
		{
			rareStr = msgTable.getMessage ("SystemMsg_Rare"+canSetRarity_);
		}
		
		paramRateList_ = monsterMakerTable.getParam_rate (keys[grade - 1]);

		costTableAccessor_ = Monster_defence_costTableAccessor.Instance;
		unitNumFormat_ = msgTable.getMessage( "SystemMsg_UnitValueSub" );
		unitNumSubFormat_ = msgTable.getMessage( "SystemMsg_UnitValueSubRed" );
		
		// setup must run after the rate row, cost table and unit formats are loaded, because a
		// pre-placed monster reads paramRateList_ inside it.
		setup ();

		decideButtonLabel_.Text = msgTable.getMessage("SystemMsg_DefenceSetting");
		unsetButtonLabel_.Text = msgTable.getMessage("SystemMsg_DefenceUnSetting");

		bg_.transform.localPosition = Vector3.zero;

		// ロード画面を外す
		ServiceLocator<ConnectingPanel>.Instance.onDisable();
		UIManager.instance.UnlockInput();

		// Button handlers are attached only after the one-time guide coroutine finishes, so
		// decide, unset and auto-set do nothing while the guide is up.
		yield return StartCoroutine( OneTimeGuideManager.Instance.Open( OneTimeGuideManager.Type.DefenseMonster ) );

		// ボタンのハンドラーセット
		HudUtil.setButtonDelegate( decideButton_, "nt_sys_001", toDecide, false );
		HudUtil.setButtonDelegate( unsetButton_, "nt_sys_001", toUnsetMonster, false );
		HudUtil.setButtonDelegate( autoSetButton_, "nt_sys_001", toAutoSetting, false );

		setRarityString_ = StringUtil.format( msgTable.getMessage("SystemMsg_DefenceLimitRare"), rareStr );
		// With a pre-placed monster the description shows remainUnitZeroWarningString_, which
		// stays empty unless a subclass fills it; otherwise it shows the rarity limit text.
		setRarityDescription( null != firstStatus_ );
	}

	/// <summary>
	/// The parameter shadows the isSet field, so only the argument decides which text is shown.
	/// </summary>
	protected void setRarityDescription( bool isSet )
	{
		if (isSet)
		{
			setRarityDesc_.Text = remainUnitZeroWarningString_;
		}
		else
		{
			setRarityDesc_.Text = setRarityString_;
		}
	}

	protected virtual void setup()
	{
		// ローカル変数にアクセサを保持
		msgTable_ = MessageTableAccessor.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		cache_ = ServiceLocator<summonMonsterCache>.Instance;

		// 編成グループをセット
		baseGroup_ = groups_[0];

		// 一応入れ替えれるように1つのグループ事にスロットを1枠に設定しとく
		baseGroup_.setSlot(baseGroup_.slots_.Length, null, -1);

		// スロットが押し込めるか
		baseGroup_.setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);

		// editScrollItemを取得
		baseItem_ = baseGroup_.slots_[0];

		// モンスターリストをセット
		setupListPage();

		// 編成してるモンスターのステータスを出す( ListType で 0が入ってくればいい )
		setFirstStatus ();

		// 使用素材を初期状態で表示
		updateUseResource (null);

		// リストのモンスターを選択状態にして消す
		{
			// A pre-placed monster fills the slot, and its list entry is marked and made
			// untappable so it cannot be picked twice.
			if (firstStatus_ != null)
			{
				// スロットにモンスターをセット
				baseItem_.set (firstStatus_, list_.ParamviewType, true);

				// スロットから対応したステータスが入っているitemをマスク&入力不可にする
				SummonMonsterScrollItem item = list_.getScrollItem(firstStatus_);
				if (item != null)
				{
					setSelect (item, true);
				}

				isSet = true;

				// Rate lookup uses rarity minus one, e.g. rarity 5 reads paramRateList_[4].
				paramRate_ = (double)paramRateList_[firstStatus_.Rare-1];

				defenseParamDetail_.setup(paramRate_, firstStatus_.HpL, firstStatus_.Atk );

				// While a monster is set, only the unset button is visible; the else branch shows
				// only the decide button.
				decideButton_.gameObject.SetActive (false);
				unsetButton_.gameObject.SetActive (true);
			}
			else
			{
				isSet = false;
				defenseParamDetail_.setEmpty();

				decideButton_.gameObject.SetActive (true);
				unsetButton_.gameObject.SetActive (false);
			}
		}

		// リストのステータスをアップデートする
		setUnselectableMonsters ();
		

		// 全体をグレーアウトさせる
		List< SummonMonsterScrollItem > allMask = list_.getScrollItem (delegate (summonMonsterStatus st) {
			// Only items whose type is not Selectable are collected; selectable ones are left
			// untouched.
			return (getUnselectableType(st) != summonMonsterCache.UnSelectableType.Selectable);
		});
		foreach( SummonMonsterScrollItem item in allMask )
		{
			// The monster already in the slot gets the selecting marker instead of a mask.
			if( baseItem_.MonsterItem.Status != null && baseItem_.MonsterItem.Status.Id == item.Status.Id )
			{
				setSelect(item, true);
			}else{
				setMask( item, getUnselectableType(item.Status) );
			}
		}

		// メニューを外した時
		listMenu_.TapOutClosedCallback = delegate() {
			// The current selection is passed back into tapListItem, where its same-Id branch
			// clears the selection and closes the menu; with no selection, tapListItem returns at
			// once.
			tapListItem(ListSelectItem, null);
		};

		baseGroup_.SlotMenu.TapOutClosedCallback = delegate() {
			// With the slot's own selection passed back in, tapGroupItem either closes a
			// still-open slot menu or reaches its item == SelectItem branch and clears the slot
			// selection.
			tapGroupItem(0, baseGroup_.SelectItem, null);
		};

		// Runs for each container the list swaps in while scrolling. It reapplies the selecting
		// marker to the slotted monster and masks to unselectable ones; selectable items are not
		// unmasked here.
		Action<IUIListObject, int> changeCallBack = delegate(IUIListObject obj, int index) {
			
			SummonMonsterScrollContainer cont = ((IUIObject)obj).gameObject.GetComponent< SummonMonsterScrollContainer >();
			
			for( int i = 0; i < cont.ScrollItems.Count; ++i )
			{
				SummonMonsterScrollItem item = cont.ScrollItems[i];
				
				if( baseItem_.MonsterItem.Status != null && baseItem_.MonsterItem.Status.Id == item.Status.Id )
				{
					setSelect(item, true);
				}else{
					summonMonsterCache.UnSelectableType ut =  getUnselectableType(item.Status);
					if( ut != summonMonsterCache.UnSelectableType.Selectable )
					{
						setMask( item, ut );
					}
				}
			}
				
		};

		// スクロールして入れ替わった時にマスク&入力不可処理走らせる
		list_.switchItemCallback_ =  changeCallBack;
	}

	protected virtual void toHome()
	{
		var map = ServiceLocator<PoliticMap>.Instance;
		PoliticMap.MapMode mode = map.Mode;

		// In normal map mode the page just goes home. Any other mode reloads the player's own map
		// in Edit mode, passing a callback that clears scenes, back-key actions, layouts and
		// building buttons.
		if (mode == PoliticMap.MapMode.Normal)
		{
			HudMain.Instance.Generic.goHome();
		}
		else
		{
			var action = new Action(() => {
				ServiceLocator<SceneManager>.Instance.removeAll();
				HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				HudMain.Instance.BldgEventMenu.clearButtons();
				HudMain.Instance.clearAndroidBackKeyAction();
				HudMain.Instance.clearLayout();
			});

			ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.UserId, action, null, PoliticMap.MapMode.Edit);
		}

	}

	protected virtual void setFirstStatus()
	{
		// The base page has no pre-placed monster; overrides set firstStatus_ so setup can put it
		// into the slot.
		firstStatus_ = null;
	}

	protected abstract void toDecide();
	protected abstract void toAutoSetting();
	protected abstract void toUnsetMonster();


	protected abstract void toBack();
	/// <summary>
	/// Decides masking and whether a dragged slot monster may be swapped with a list item; anything
	/// other than Selectable counts as blocked.
	/// </summary>
	protected abstract summonMonsterCache.UnSelectableType getUnselectableType( summonMonsterStatus st );

	/// <summary>
	/// Does nothing here, so masking has no visible effect unless a subclass overrides it.
	/// </summary>
	protected virtual void setMask( SummonMonsterScrollItem item, summonMonsterCache.UnSelectableType unselectableType ) { }

	protected abstract void setUnselectableMonsters();

	protected virtual int getCostAmount( string key )
	{
		// The table value is a double cast to int, so a fractional cost such as 150.7 becomes 150.
		return (int)(double)costTableAccessor_.getCostAmount(key);
	}

	protected virtual void updateUseResource(summonMonsterStatus status)
	{
		// An empty slot resets the cost to 0, hides the resource icon and disables the decide
		// button.
		if (status == null)
		{
			useResourceNum_ = 0;
			useResourceLabel_.Text = "0";
			useResourceLabel_.Color = Color.white;
			
			resourceSprite_.gameObject.SetActive(false);
			decideButton_.controlIsEnabled = false;
			return;
		}

		// Rarity is the cost-table key, e.g. rarity 3 looks up "3".
		string keyRare = status.Rare.ToString();

		// 指定レアリティのレンタルコストを取得
		useResourceNum_ = getCostAmount(keyRare);
		
		// コストの種類を取得
		string costTypeStr = costTableAccessor_.getCostType(keyRare);
		// A cost type other than "mana" or "gran" leaves useResourceType_ at its previous value,
		// which starts as the serialized Mana default.
		switch (costTypeStr)
		{
		//"gran", "mana"
		case "mana":
			useResourceType_ = DataModel.MoneyType.Mana;
			break;
		case "gran":
			useResourceType_ = DataModel.MoneyType.Gran;
			break;
		}
		
		useResourceLabel_.Text = StringUtil.ToSeparatorString(useResourceNum_);

		// 消費資源を足りているかチェック
		var state = UserDataHolder.Own.Status;
		// Red only warns; e.g. wallet 80 against cost 100 still leaves decide enabled, and the
		// purchase prompt comes from checkAndBuyResourceWindow.
		if (state.getWallet(useResourceType_).Value < useResourceNum_) {
			useResourceLabel_.Color = Color.red;            
		} else {
			useResourceLabel_.Color = Color.white;            
		}
		
		// 資源の画像を更新
		resourceSprite_.gameObject.SetActive(true);
		
		resourceSprite_.AnimName = useResourceType_ == DataModel.MoneyType.Mana ? "icon_resorce_001" : "icon_resorce_007";        
		
		decideButton_.controlIsEnabled = true;

		// Gran costs also need isSaveGran to pass, otherwise decide is disabled.
		if( (useResourceType_ == DataModel.MoneyType.Gran) && !UserDataHolder.Own.Status.isSaveGran())
		{
			decideButton_.controlIsEnabled=false;
		}
	}

	/// <summary>
	/// Runs callback only when the wallet already covers useResourceNum_ or the purchase flow
	/// reports success. For example, needing 100 with 80 in the wallet opens a purchase for 20.
	/// </summary>
	protected IEnumerator checkAndBuyResourceWindow(Action callback)
	{
		bool isSucceeded = true;
		var wallet = UserDataHolder.Own.Status.getWallet(useResourceType_);
		if (wallet.Value < useResourceNum_) {

			var additionResource = Mathf.Max(useResourceNum_ - wallet.Value, 0);
			bool isCompleteBuyResource = false;
			
			yield return StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(useResourceType_, additionResource, true, 
			                                     (b) => { isCompleteBuyResource = b; }));

			if (!isCompleteBuyResource) {
				isSucceeded = false;
			}
		}
		
		if (isSucceeded) {
			callback();
		}
	}

	/// <summary>
	/// Called with the set API response. It swaps the buttons, copies any "resources" gold, mana
	/// and gran values into the wallets, and reloads the defense monster data.
	/// </summary>
	protected virtual void onFinishedSetApi( HashAccessor ha )
	{
		// set終わったので
		decideButton_.gameObject.SetActive (false);
		unsetButton_.gameObject.SetActive (true);
		isSet = true;

		var value = ha["resources"];
		if (value != null) {
			// ハッシュに応じてデータ変更
			var state = UserDataHolder.Own.Status;
			state.WalletGold.Value = value.getInt("gold");
			state.WalletMana.Value = value.getInt("mana");
			state.WalletGran.Value = value.getInt("gran");
		}

		updateDefenseMonsterSettings(ha);

		setRarityDescription(true);
	}

	/// <summary>
	/// Reverses onFinishedSetApi. It empties the slot through removeRental and then loads the
	/// defense monster data from a null hash.
	/// </summary>
	protected virtual void onFinishedUnsetApi( HashAccessor ha )
	{
		// unset終わったので
		decideButton_.gameObject.SetActive (true);
		unsetButton_.gameObject.SetActive (false);
		isSet = false;

		// 降りたモンスター消してstatus情報更新
		removeRental ();
		updateUseResource (null);
		updateDefenseMonsterSettings(null);

		setRarityDescription(false);
	}

	protected virtual void updateDefenseMonsterSettings( HashAccessor ha )
	{
		HashAccessor h = null;
		// A null response passes null to loadByHash; otherwise the data under "defense_monster",
		// then "my", is loaded.
		if( ha != null )
		{
			h = ha.getHashAccessor("defense_monster").getHashAccessor("my");
		}
		PoliticMap.Instance.BuildingManager.MonsterMaker.MonsterMaker.DefenseMonster.loadByHash(h);
	}

	protected void setSelect( SummonMonsterScrollItem item, bool selecting )
	{
		// A selected item gets the "selecting" marker and stops taking input; deselecting clears
		// the marker and restores input.
		if( selecting ) item.setMarker( "selecting" );
		else item.setMarker( null );
		item.setEnableInput(!selecting);
	}
	
	protected void changeRental()
	{
		// 配置したステータスの取り外し
		SummonMonsterScrollItem item = null;

		// The old monster's list entry must be unmarked before baseItem_.set replaces the slot
		// status, because the lookup uses that status.
		if( baseItem_.MonsterItem.Status != null )
		{
			item = list_.getScrollItem(baseItem_.MonsterItem.Status);

			if (item != null)
			{
				setSelect( item, false );
			}
		}

		// スロットに選択したモンスターをセット
		baseItem_.set (ListSelectItem, list_.ParamviewType);
		
		// スロットその他ボタンが開いていたら
		listMenuClose ();
		// Both list and slot menus are closed so neither keeps offering a stale action after the
		// swap.
		baseGroup_.closeMenu ();

		// そのモンスターを選択状態にする
		{	
			if( baseItem_.MonsterItem.Status != null )
			{
				item = list_.getScrollItem(baseItem_.MonsterItem.Status);
				if (item != null)
				{
					setSelect( item, true );
				}
			}
			
			setBaseStatusAfterChange();
		}

		// その他セット、念のためにリストをソート、リストを動かさないように
		list_.sortEnabled (true);

		// 補正倍率を算出
		paramRate_ = (double)paramRateList_[baseItem_.MonsterItem.Status.Rare-1];
		
		// The rate detail and cost display are refreshed for the new occupant; these lines assume
		// the slot is now filled.
		defenseParamDetail_.setup(paramRate_, baseItem_.MonsterItem.Status.HpL, baseItem_.MonsterItem.Status.Atk );

		// 使用素材のリソースを表示
		updateUseResource(baseItem_.MonsterItem.Status );
	}

	protected void setBaseStatusAfterChange()
	{
		// レートに計算し直した時必要な関数
		statusView_.setStatus (baseItem_.MonsterItem.Status);
		
		// The same Unit value fills both placeholders, e.g. Unit 12 gives 12 and 12.
		unitNumText_.Text = StringUtil.format(unitNumFormat_, baseItem_.MonsterItem.Status.Unit, baseItem_.MonsterItem.Status.Unit);
	}

	protected void removeRental()
	{
		// The list menu is closed only when a list item is chosen; the slot menu is always closed.
		if( ListSelectItem != null )
		{
			listMenuClose();
		}
		baseGroup_.closeMenu ();
		
		// モンスターステータスを外し
		statusView_.setStatus (null);
		
		// The lookup must happen before baseItem_.remove, which clears the status used to find the
		// list item.
		SummonMonsterScrollItem item = list_.getScrollItem( baseItem_.MonsterItem.Status );
		if( item != null )
		{
			setSelect ( item, false );
		}
		
		// スロットの中身殺して
		baseItem_.remove ();
		
		// その他セット、念のためにリストをソート、リストを動かさないように
		list_.sortEnabled (true);
		
		// 使用素材のリソースを殺す
		updateUseResource (null);
		
		// After removal the cost is zero, decide is disabled and the rate detail is blank.
		defenseParamDetail_.setEmpty();

	}

	
	// ページが移動した時のコールバック
	protected override void pageMove()
	{
		// メニューを開いていたら
		if( ListSelectItem != null )
		{
			// メニュースルーで終了させる
			listMenuClose();
			
			// その他セット、念のためにリストをソート、リストを動かさないように
			list_.sortEnabled (true);
			
			// remove可能なら設定して
			if( baseGroup_.SelectItem != null )
			{
				// After the list menu closes, the slot menu's button reverts to Remove for an
				// occupied slot or is disabled for an empty one.
				if( baseGroup_.SelectItem.Status == null )
				{
					baseGroup_.SlotMenu.setButton( false, string.Empty );
				}else{
					baseGroup_.SlotMenu.setButton( true, Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_Remove"), removeRental );
				}
			}
		}
	}

	/// <summary>
	/// Sorting reorders items, so masks are reapplied first and the slotted monster's selecting
	/// marker is restored afterward.
	/// </summary>
	protected override void sortCallBack()
	{
		// 何かしらのモンスターを掴んでいたら外す
		listMenuClose ();
		
		// その他セット、念のためにリストをソート、リストを動かさないように
		list_.sortEnabled (true);
		
		// スロットの表示変える
		baseItem_.MonsterItem.setParameterView (list_.ParamviewType);
		
		// マスク系リセット
		List< SummonMonsterScrollItem > items = list_.getScrollItem (delegate (summonMonsterStatus st) {
			return (getUnselectableType(st) != summonMonsterCache.UnSelectableType.Selectable);
		});
		foreach( var item in items)
		{
			setMask( item, getUnselectableType(item.Status) );
		}
		
		// 編成してたモンスター選択状態に
		if( baseItem_.MonsterItem.Status != null )
		{
			SummonMonsterScrollItem targetItem = list_.getScrollItem(baseItem_.MonsterItem.Status);
			if (targetItem != null)
			{
				setSelect( targetItem, true );
			}
		}
	}

	/// <summary>
	/// Slot tap handling runs in order: ignore null or locked, close an open menu, toggle off the
	/// same selection, otherwise open the slot menu.
	/// </summary>
	protected override void tapGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		if( item == null )
		{
			return; 
		}

		// リストが動くのでupdateしないように
		if( isSet == true )
		{
			return;
		}
		
		// メニューが開いていたら閉じる(念のため)
		if( baseGroup_.SlotMenu.IsOpen )
		{
			baseGroup_.closeMenu ();
			
			soundPlayer_.sePlay("nt_sys_001");
			
			return;
		}
		
		// 選択しているアイテムなら選択解除
		if( item == baseGroup_.SelectItem )
		{
			baseGroup_.SelectItem.setMarker( null );
			baseGroup_.SelectItem = null;
			
			return;
		}

		// Without a chosen list item, the button offers Remove for a filled slot; with one, it
		// offers Set or Change, and both call changeRental.
		baseGroup_.SlotMenu.open ( baseItem_.MonsterItem, item.Status );
		
		// もしリストのメニューが開いていたら
		if( ListSelectItem == null )
		{
			// 空じゃなかったら、から配置ボタン
			if( item.Status == null )
			{
				baseGroup_.SlotMenu.setButton( false, string.Empty );
			}else{
				baseGroup_.SlotMenu.setButton( true, msgTable_.getMessage ("SystemMsg_Remove"), removeRental );
			}
		}else
		{
			// 空じゃなかったら、から配置ボタン
			if( item.Status == null )
			{
				baseGroup_.SlotMenu.setButton( true, msgTable_.getMessage ("SystemMsg_Set"), changeRental );
			}
			// すでにモンスター配置してたら
			else{
				baseGroup_.SlotMenu.setButton( true, msgTable_.getMessage ("SystemMsg_Change"), changeRental );
			}
		}
		
		baseGroup_.SelectItem = baseItem_.MonsterItem;
		
		baseItem_.MonsterItem.setMarker(string.Empty);
		
		soundPlayer_.sePlay("nt_sys_000");
	}

	protected override void droppedListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		dropped (item);
		
		dropListMaskObj_.SetActive (false);
		
		// A drop counts only on the slot itself and only while nothing is set; anything else plays
		// the cancel sound and changes nothing.
		if (dropObject != baseItem_.MonsterItem.gameObject || isSet == true)
		{
			soundPlayer_.sePlay ("nt_sys_001");
			return;
		}
		
		soundPlayer_.sePlay ("nt_sys_000");
		
		ListSelectItem = item;
		
		// 消したモンスターを入れて、ドロップした；
		changeRental ();
	}
	

	
	protected override void dragStartGroupItem( int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		// ここで設定しといて、ドロップされて何もされなかったときはhandleを置いとく
		dragStart (item);
		
		// マスク消して
		baseGroup_.setMask (true);
	}
	
	/// <summary>
	/// Handles a monster dragged out of the slot. It clears the slot when dropped on nothing, on a
	/// non-list object, on an unselectable monster or on the same monster; otherwise it swaps in
	/// the list item it landed on.
	/// </summary>
	protected override void droppedGroupItem( int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		dropped (item);
		
		// マスクを戻して
		baseGroup_.setMask (false);
		
		// 何かしらのモンスターが配置されていたら摘まめない
		if( isSet == true )
		{
			return;
		}
		
		bool clearRental = false;
		
		// 何かオブジェクトあったら
		if( dropObject != null )
		{
			// ScrollItemかどうか
			SummonMonsterScrollItem scrollItem = dropObject.GetComponent< SummonMonsterScrollItem >();
			
			// ScrollItem以外、SortableなモンスターじゃないなED
			bool unsortableType = ((scrollItem == null) || (getUnselectableType(scrollItem.Status) != summonMonsterCache.UnSelectableType.Selectable));
			
			// 配置済み
			bool rentalStatus = ((scrollItem != null) && (scrollItem.Status.Id == baseItem_.MonsterItem.Status.Id));
			
			// Landing on the same monster always clears the slot; otherwise only a blocked or
			// non-list target clears it.
			clearRental = (rentalStatus ? true : unsortableType);
		}else{
			clearRental=true;
		}
		
		if (clearRental)
		{
			removeRental();
			
			soundPlayer_.sePlay ("nt_sys_001");
			
			return;
		}else
		{
			soundPlayer_.sePlay ("nt_sys_000");
			
			// リストから選択したモンスターをセット
			ListSelectItem = dropObject.GetComponent< SummonMonsterScrollItem >();
		}
		
		// すでにモンスターが登録されていたら消してセットする
		changeRental ();
	}

	/// <summary>
	/// A null item or empty status is ignored. Tapping the already chosen monster deselects it;
	/// tapping any other monster selects it, opens its menu and freezes list sorting.
	/// </summary>
	protected override void tapListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		if( item == null )
		{
			return; 
		}

		if( item.Status == null )
		{
			return;
		}
		
		// そのモンスターを選択してるなら脱力選択
		if( ListSelectItem != null )
		{
			ListSelectItem.setMarker( null );

			// 一緒のモンスターだった場合、脱力させて終了
			if( ListSelectItem.Status.Id == item.Status.Id )
			{
				ListSelectItem = null;
				listMenu_.close();
				// その他セット、念のためにリストをソート、リストを動かさないように
				list_.sortEnabled (true);
				
				soundPlayer_.sePlay("nt_sys_001");
				
				// remove可能なら設定して
				if( baseGroup_.SelectItem != null )
				{
					if( baseGroup_.SelectItem.Status == null )
					{
						baseGroup_.SlotMenu.setButton( false, string.Empty );
					}else{
						baseGroup_.SlotMenu.setButton( true, msgTable_.getMessage ("SystemMsg_Remove"), removeRental );
					}
				}
				return;
			}
		}
		
		item.setMarker( string.Empty );
		ListSelectItem = item;

		listMenu_.open(item, item.Status);
		// The list menu's own button is disabled; placing happens through the slot menu's Set or
		// Change button.
		listMenu_.setButton(false, string.Empty);

		// リストが動かないように
		list_.sortEnabled (false);

		soundPlayer_.sePlay ("nt_sys_000");

		// 編成ゾーンのモンスターが空っぽかどうか
		if( baseGroup_.SelectItem != null )
		{
			// から配置ボタン
			if( baseGroup_.SelectItem.Status == null )
			{
				baseGroup_.SlotMenu.setButton( true, msgTable_.getMessage ("SystemMsg_Set"), changeRental );
			}
			// すでにモンスター配置してたら
			else{
				baseGroup_.SlotMenu.setButton( true, msgTable_.getMessage ("SystemMsg_Change"), changeRental );
			}
		}
	}

	/// <summary>
	/// Starting a list drag clears the slot marker and closes both menus. It then shows the drop
	/// mask, which droppedListItem hides again.
	/// </summary>
	protected override void dragStartListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		// ここで設定しといて、ドロップされて何もされなかったときはhandleを置いとく
		dragStart (item);
		
		baseItem_.MonsterItem.setMarker (null);
		baseGroup_.SlotMenu.close ();
		
		if( ListSelectItem != null )
		{
			listMenuClose();
			
			// その他セット、念のためにリストをソート、リストを動かさないように
			list_.sortEnabled (true);
		}
		
		dropListMaskObj_.SetActive (true);
	}

	protected override IEnumerator onClose()
	{
		list_.freeList();
		baseGroup_.freeSlots();

		// バックキー解除
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		// The base enumerator is returned directly rather than run here.
		return base.onClose();
	}
}
