/*
 * Builds the guild-battle reinforcement page, where the player picks one of their own monsters to
 * lend to a guild member given by the targetId entry of the init Hashtable. onStart reads that id
 * and calls setup. setup fills the single slot and the monster list, and greys out monsters that
 * are already lent, in a guild deck, used for defense or locked for a tour. Tapping and dragging
 * between the list and the slot go through changeRentel and removeRental. The Set button asks for
 * confirmation, then sends the choice through the cache and goes back on a zero result. Normal and
 * Tournament kinds use separate cache data, ids and messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SummonMonsterGuildReinforce : SummonMonsterListPage
{
	/// <summary>
	/// Shows the details of the monster now in the slot; it is given null whenever the slot is
	/// emptied.
	/// </summary>
	[SerializeField]
	private SummonMonsterItemStatusView	statusView_ = null;
	/// <summary>
	/// Background object; onStart moves it to z = -220 while loading and back to zero once setup
	/// has finished.
	/// </summary>
	[SerializeField]
	private GameObject					bg_ = null;

	/// <summary>
	/// Its handler empties the slot; it does nothing while the slot holds no monster.
	/// </summary>
	[SerializeField]
	private UIButton					removeButton_ = null;
	/// <summary>
	/// Its handler opens the confirmation window; it does nothing while the slot holds no monster.
	/// </summary>
	[SerializeField]
	private UIButton					setButton_ = null;

	private MessageTableAccessor		msgTable_ = null;
	private summonMonsterCache			cache_ = null;
	private SoundPlayer					soundPlayer_ = null;

	/// <summary>
	/// First slot group of the base page, used as the one reinforcement slot.
	/// </summary>
	private SlotGroup					baseGroup_ = null;
	/// <summary>
	/// The first slot of baseGroup_; its MonsterItem.Status is the monster chosen to lend, or null
	/// when the slot is empty.
	/// </summary>
	private SummonMonsterScrollItemSlot	baseItem_ = null;

	/// <summary>
	/// Monsters already lent to other members, kept so sortCallBack and the list row callback can
	/// grey them out again.
	/// </summary>
	private List<summonMonsterStatus>	otherReinforceList_ = null;
	/// <summary>
	/// Guild deck members keyed by deck number starting at 1 (deck index i is stored under i + 1);
	/// readers subtract 1 to get the index back.
	/// </summary>
	private Dictionary<int, List<summonMonsterStatus>> guildBattleDeck_ = null;
	/// <summary>
	/// Ids of tour-locked monsters; cantSelect reads it without a null check, so it must be filled
	/// in setup before any list callback runs.
	/// </summary>
	private List<int> tourMembers = null;
	/// <summary>
	/// User id read from the init Hashtable; it is both the key into the reinforcement map and the
	/// target of the server request.
	/// </summary>
	private int targetUserId_ = 0;

	/// <summary>
	/// Home callback shared by every instance because it is static; toHome builds it once and
	/// reuses it after that.
	/// </summary>
	private static Action fim = null;

	/// <summary>
	/// Hashtable keys the caller fills in: targetId holds an int user id, support holds a
	/// GuildMemberInfo.SupporterInfo or null.
	/// </summary>
	public static readonly string targetUserIdKey_g = "targetId";
	public static readonly string supportKey_g = "support";

	//==============================================================
//SummonMonsterListPageから引用
	//==============================================================
	//--------------------------------------------------------------
	// <summary>
	/// 説	:初期化処理
	/// </summary>
	/// <param name="initHash">引数</param>
	//--------------------------------------------------------------
	protected override IEnumerator onStart(Hashtable initHash)
	{
		// The loading panel stays up until setup has finished and the background has been reset.
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);

		bg_.SetActive(true);
		bg_.transform.localPosition = Vector3.back * 220f;

		// Multi-touch stays off while the page is open; toBack and toHome turn it on again.
		HudMain.MultiTouchEnable = false;
		HudMain.Instance.pushLayout("header", null);

		//ヘッダー表示
		HudMain.Instance.Generic.setupHeader(
			getHeaderText(),
			toBack,
			toHome,
			setHelpText);

		//戻るキーの設定
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		// Unboxing straight to int, so a missing or null entry throws instead of falling back to
		// 0.
		targetUserId_ = (int)initHash[targetUserIdKey_g];

		// Waits one frame, so setup runs after the header and back-key action are in place.
		yield return null;

		//セットアップ
		setup(initHash);

		bg_.transform.localPosition = Vector3.zero;

		//ローディング解除
		panel.onDisable();

		yield break;
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:ページ初期化
	/// </summary>
	/// <param name="hash">引数</param>
	//--------------------------------------------------------------
	public void setup(Hashtable hash)
	{
		// Fetches the shared services here rather than in onStart, so each later handler can use
		// these fields.
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		cache_ = ServiceLocator<summonMonsterCache>.Instance;

		removeButton_.Text = msgTable_.getMessage("SystemMsg_Remove");
		setButton_.Text = msgTable_.getMessage("SystemMsg_GuildReinforceSet");

		//ベースの選択モンスター部分の設定。
		baseGroup_ = groups_[0];
		// Fills every slot in the group with no monster before the first slot is taken as the
		// reinforcement slot.
		baseGroup_.setSlot(baseGroup_.slots_.Length, null, -1);
		baseGroup_.setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);

		baseItem_ = baseGroup_.slots_[0];

		//リストのセットアップ
		setupListPage(true);

		//選んだモンスターの部分をクリア
		statusView_.setStatus(null);

		otherReinforceList_ = new List<summonMonsterStatus>();

		// Reinforcement map for the current kind; each key is a member's user id and each value is
		// the id of the monster lent to them.
		Dictionary<int, int> reinforcements = getReinforcements();
		// An entry for the target is kept only when the passed supporter info exists and is the
		// own user; with null info or another user's id it is removed from the cache and from this
		// map, so it is neither greyed out nor treated as lent elsewhere.
		if (reinforcements.ContainsKey(targetUserId_) == true) {
			GuildMemberInfo.SupporterInfo info = (GuildMemberInfo.SupporterInfo)hash[supportKey_g];
			if (info == null) {
				//協力で外した人が自分だったらリストから消す。
				removeReinforce();
				reinforcements.Remove(targetUserId_);
			} else {
				bool isMine = false;
				if (UserDataHolder.Own.Status.UserId.CompareTo(info.UserId) == 0) {
					isMine = true;
				}

				if(isMine == false) {
					removeReinforce();
					reinforcements.Remove(targetUserId_);
				}
			}
		}

		//グレイアウトするためにもってるの見に
		foreach(KeyValuePair<int, int> pair in reinforcements) {
			// Every entry left in the map counts as lent to someone else: its row is greyed out
			// and its status is kept so later redraws can grey it out again.
			summonMonsterStatus st = cache_.getMonsterStatus(pair.Value);
			SummonMonsterScrollItem item = list_.getScrollItem(st);
			if(item != null) {
				item.setInReinforce(false);
			}

			otherReinforceList_.Add(st);
		}

		guildBattleDeck_ = new Dictionary<int, List<summonMonsterStatus>>();

		List<GuildBattleDeckData> deckDataList = getGuildDeck();
		// Marks the rows of every monster in each guild deck with its deck number; null deck
		// entries are empty positions and are skipped.
		for(int i = 0; i < deckDataList.Count; ++i) {
			List<summonMonsterStatus> deck = cache_.getDeckStatues(deckDataList[i]);

			for(int j = 0; j < deck.Count; ++j) {
				if(deck[j] == null) { continue; }

				SummonMonsterScrollItem item = list_.getScrollItem(deck[j]);
				setIndeckForGuildBattle(item, i);
			}

			guildBattleDeck_.Add(i + 1, deck);
		}

		tourMembers = cache_.getTourLockdMemberList();

		//自分の守備隊かどうかでグレイアウト。
		List<SummonMonsterScrollItem> gyareitoList = list_.getScrollItem(st => {return cantSelect(st);}, -1);

		foreach(SummonMonsterScrollItem item in gyareitoList) {
			item.setEnableInput(false);

			// Any kind other than Normal uses the tournament defense id here; a negative id means
			// there is no defense monster to mark.
			int defMonsterId = (Singleton<GuildBattleMain>.Instance.kind_ != GuildBattleMain.Kind.Normal) ? cache_.GuildTournamentDefenseMonsterId : cache_.GuildDefenseMonsterId;

			if(defMonsterId >= 0 && item.Status.Id == defMonsterId) {
				item.setInDefenseMonster();
			}
			if(tourMembers.Count > 0 && tourMembers.Contains(item.Status.Id) == true) {
				item.setMarker("Tour");
			}
		}

		// Tapping outside the list menu taps the selected item again, which takes the same-item
		// branch of tapListItem and clears the selection; with nothing selected tapListItem
		// returns at once.
		listMenu_.TapOutClosedCallback = () => {
			tapListItem(ListSelectItem, null);
		};

		// Passes through tapGroupItem, which returns early when the slot has no selected item.
		baseGroup_.SlotMenu.TapOutClosedCallback = () => {
			tapGroupItem(0, baseGroup_.SelectItem, null);
		};

		removeButton_.SetValueChangedDelegate((IUIObject obj) => {
			if (baseItem_.MonsterItem.Status == null) { return; }

			removeRental();
		});

		setButton_.SetValueChangedDelegate((IUIObject obj) => {
			if (baseItem_.MonsterItem.Status == null) { return; }

			toDecide();
		});

		// Runs for each list container the list hands over and reapplies the selection, lent, deck
		// and lock marks, so rows drawn after setup match the ones marked there.
		System.Action<IUIListObject, int> listItemUpdates = (IUIListObject obj, int index) => {
			SummonMonsterScrollContainer cont = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();
			for (int i = 0; i < cont.ScrollItems.Count; ++i) {
				SummonMonsterScrollItem item = cont.ScrollItems[i];
				//ベースのモンスター選択している場合
				if (baseItem_.MonsterItem.Status != null && baseItem_.MonsterItem.Status.Id == item.Status.Id) {
					setSelect(item, true);
				}
				//他が選択しているモンスターだったらグレイアウト
				if(otherReinforceList_.Contains(item.Status) == true) {
					item.setInReinforce(false);
				}

				foreach(KeyValuePair<int, List<summonMonsterStatus>> pair in guildBattleDeck_) {
					if(pair.Value.Contains(item.Status) == true) {
						setIndeckForGuildBattle(item, pair.Key - 1);
					}
				}

				//自分の守備隊かどうかでグレイアウト。
				if(cantSelect(item.Status) == true) {
					item.setEnableInput(false);

					int defMonsterId = (Singleton<GuildBattleMain>.Instance.kind_ != GuildBattleMain.Kind.Normal) ? cache_.GuildTournamentDefenseMonsterId : cache_.GuildDefenseMonsterId;

					if(defMonsterId >= 0 && item.Status.Id == defMonsterId) {
						item.setInDefenseMonster();
					}
					if(tourMembers.Count > 0 && tourMembers.Contains(item.Status.Id) == true) {
						item.setMarker("Tour");
					}
				}
			}
		};
		// Assigned last, after every set this callback reads has been built.
		list_.switchItemCallback_ = listItemUpdates;
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:ページイーズ開始時のギミック処理
	/// </summary>
	//--------------------------------------------------------------
	protected override void pageMove()
	{
		//リスト内のモンスター選択中
		if(ListSelectItem != null) {
			// With a list monster selected, closing its menu and turning sorting back on returns
			// the list to its idle state.
			listMenuClose();

			//一覧を有効化
			list_.sortEnabled(true);

			//ベースのスロットがからの場合
			if(baseGroup_.SelectItem != null) {
				if(baseGroup_.SelectItem.Status == null) {
					// No list monster is selected any more, so the slot menu can only offer
					// Remove, and only when the slot holds a monster.
					baseGroup_.SlotMenu.setButton(false);
				} else {
					baseGroup_.SlotMenu.setButton(true, Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Remove"), removeRental);
				}
			}
		}
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:ソート表示切替え後の初期化処理
	/// </summary>
	//--------------------------------------------------------------
	protected override void sortCallBack()
	{
		listMenuClose();

		//一覧を有効化
		list_.sortEnabled(true);

		// After a re-sort the list's scroll items may differ, so the slotted monster is found
		// again by its status and relinked to baseItem_.ListItem.
		baseItem_.MonsterItem.setParameterView(list_.ParamviewType);

		if(baseItem_.MonsterItem.Status != null) {
			SummonMonsterScrollItem ssitem = list_.getScrollItem(baseItem_.MonsterItem.Status);

			if(ssitem != null) {
				//スロットにあるモンスターの格納
				baseItem_.ListItem = ssitem;
				setSelect(baseItem_.ListItem, true);
			}
		}

		// Disables only the defense monster of the current kind here; the lock loop below marks
		// "Defense" on a match with either id.
		int defMonsterId = (Singleton<GuildBattleMain>.Instance.kind_ != GuildBattleMain.Kind.Normal) ? cache_.GuildTournamentDefenseMonsterId : cache_.GuildDefenseMonsterId;
		if(defMonsterId >= 0) {
			SummonMonsterScrollItem gyareitoItem = list_.getScrollItem(defMonsterId);
			if(gyareitoItem != null) {
				gyareitoItem.setEnableInput(false);
			}
		}

		//他が選択しているモンスターだったらグレイアウト
		foreach(summonMonsterStatus st in otherReinforceList_) {
			SummonMonsterScrollItem item = list_.getScrollItem(st);
			if(item != null) {
				item.setInReinforce(false);
			}
		}

		foreach(KeyValuePair<int, List<summonMonsterStatus>> pair in guildBattleDeck_) {
			foreach(summonMonsterStatus st in pair.Value) {
				if(st == null) { continue; }

				SummonMonsterScrollItem item = list_.getScrollItem(st);
				if(item != null) {
					setIndeckForGuildBattle(item, pair.Key - 1);
				}
			}
		}

		//自分の守備隊かどうかでグレイアウト。
		List<SummonMonsterScrollItem> gyareitoList = list_.getScrollItem(st => {return cantSelect(st);}, -1);
		foreach(SummonMonsterScrollItem item in gyareitoList) {
			item.setEnableInput(false);
			if(item.Status.Id == cache_.GuildDefenseMonsterId || item.Status.Id == cache_.GuildTournamentDefenseMonsterId) {
				item.setMarker("Defense");
			}
			if(tourMembers.Count > 0 && tourMembers.Contains(item.Status.Id) == true) {
				item.setMarker("Tour");
			}
		}
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:選択できないかどうか判定
	/// </summary>
	//--------------------------------------------------------------
	private bool cantSelect(summonMonsterStatus st) {
		// A monster is locked when its Rare is 5 or more, when it is tour-locked, or when it is
		// the defense monster for the current kind; for example Rare 4, not in a tour and not on
		// defense, can be selected.
		if(st.Rare >= 5) { return true; }
		if(tourMembers.Count > 0 && tourMembers.Contains(st.Id) == true) { return true; }

		bool isPro = false;
		// For kinds other than Normal and Tournament no defense id is checked.
		switch(Singleton<GuildBattleMain>.Instance.kind_) {
		case GuildBattleMain.Kind.Normal:
			if(st.Id == cache_.GuildDefenseMonsterId) { isPro = true; }
			break;
		case GuildBattleMain.Kind.Tournament:
			if(st.Id == cache_.GuildTournamentDefenseMonsterId) { isPro = true; }
			break;
		}

		if (isPro == true) { return true; }

		return false;
	}
	//--------------------------------------------------------------
	// <summary>
	/// 説	:スロットがクリックされた時
	/// </summary>
	/// <param name="groupIndex">スロットのインデックス</param>
	/// <param name="item">スロットのアイテム</param>
	/// <param name="dropObject">ドロップしたオブジェクト</param>
	//--------------------------------------------------------------
	protected override void tapGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		//エラーチェック
		if (item == null) { return; }

		// An open slot menu is only closed by this tap, with the cancel sound, so the tap does not
		// fall through to the base class handling.
		if (baseGroup_.SlotMenu.IsOpen)
		{
			//継承先に処理が飛んでしまうためスロットが開いている場合は閉じる処理
			baseGroup_.closeMenu();
			soundPlayer_.sePlay("nt_sys_001");

			return;
		}

		//タッチされたスロットが選択済みだった場合の取り外し
		if (item == baseGroup_.SelectItem)
		{
			baseGroup_.SelectItem.setMarker();
			baseGroup_.SelectItem = null;	//選択を解除

			return;
		}

		//メニューオープン
		baseGroup_.SlotMenu.open(baseItem_.MonsterItem, item.Status);

		// Without a list selection the menu offers Remove for a filled slot and no button for an
		// empty one; with a list selection it offers Set for an empty slot or Change for a filled
		// one, both calling changeRentel.
		if (ListSelectItem == null)
		{
			if (item.Status == null)
			{
				baseGroup_.SlotMenu.setButton(false);
			}
			else
			{
				baseGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Remove"), removeRental);
			}
		}
		else
		{
			if (item.Status == null)
			{
				baseGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Set"), changeRentel);
			}
			else
			{
				baseGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Change"), changeRentel);
			}
		}

		//選択中
		baseGroup_.SelectItem = baseItem_.MonsterItem;
		baseItem_.MonsterItem.setMarker("");
		soundPlayer_.sePlay("nt_sys_000");

		return;
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:モンスタースロットがドラッグ開始したときの処理
	/// </summary>
	/// <param name="groupIndex">スロットのインデックス</param>
	/// <param name="item">スロットのアイテム</param>
	/// <param name="dropObject">ドロップしたオブジェクト</param>
	//--------------------------------------------------------------
	protected override void dragStartGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		dragStart(item);
		// The mask is turned on here and off in droppedGroupItem.
		baseGroup_.setMask(true);
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:モンスタースロットからドラッグ終わったときの処理
	/// </summary>
	/// <param name="groupIndex">スロットのインデックス</param>
	/// <param name="item">スロットのアイテム</param>
	/// <param name="dropObject">ドロップしたオブジェクト</param>
	//--------------------------------------------------------------
	protected override void droppedGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		dropped(item);
		baseGroup_.setMask(false);

		// Dropping the slot monster anywhere other than a list item empties the slot.
		if (dropObject == null || (dropObject.GetComponent<SummonMonsterScrollItem>() == null))
		{
			removeRental();
			soundPlayer_.sePlay("nt_sys_001");

			return;
		}

		ListSelectItem = dropObject.GetComponent<SummonMonsterScrollItem>();

		//リストでの選択アイテムとドラッグされたアイテムが一緒だったら
		if (ListSelectItem != null && (ListSelectItem.Status.Id == baseItem_.MonsterItem.Status.Id))
		{
			removeRental();
			soundPlayer_.sePlay("nt_sys_001");

			return;
		}

		if (!ListSelectItem.CanTap)
		{
			ListSelectItem = null;

			removeRental();
			soundPlayer_.sePlay("nt_sys_001");

			return;
		}

		soundPlayer_.sePlay("nt_sys_000");

		changeRentel();
	}
	#region リスト部分

	//--------------------------------------------------------------
	// <summary>
	/// 説	:モンスターアイテムがクリックされた時
	/// </summary>
	/// <param name="groupIndex">スロットのインデックス</param>
	/// <param name="item">スロットのアイテム</param>
	/// <param name="dropObject">ドロップしたオブジェクト</param>
	//--------------------------------------------------------------
	protected override void tapListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		//エラーチェック
		if (item == null || item.Status == null) {
			return;
		}

		// A second tap on the selected monster deselects it, closes the list menu and sets the
		// slot menu back to Remove or no button.
		if (ListSelectItem != null) {
			ListSelectItem.setMarker();

			//選択されていたのが同じものだった場合の処理
			if (ListSelectItem.Status.Id == item.Status.Id) {
				ListSelectItem = null;
				listMenu_.close();
				//一覧を有効化
				list_.sortEnabled(true);
				soundPlayer_.sePlay("nt_sys_001");

				//選択する必要ないので終了
				//スロットメニュー
				if (baseGroup_.SelectItem != null) {
					if (baseGroup_.SelectItem.Status == null) {
						baseGroup_.SlotMenu.setButton(false);
					} else {
						baseGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Remove"), removeRental);
					}
				}

				return;
			}
		}

		// A new selection opens the list menu with no button and locks sorting until the choice is
		// used or dropped.
		item.setMarker("");
		ListSelectItem = item;

		listMenu_.open(item, item.Status);
		//選択済み
		listMenu_.setButton(false);
		//一覧を無効化
		list_.sortEnabled(false);

		soundPlayer_.sePlay("nt_sys_000");

		//スロットのメニューが空いていた場合は表示
		if (baseGroup_.SelectItem != null) {
			if (baseGroup_.SelectItem.Status == null) {
				baseGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Set"), changeRentel);
			} else {
				baseGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Change"), changeRentel);
			}
		}
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:モンスターがドラッグ開始したときの処理
	/// </summary>
	/// <param name="item">スロットのアイテム</param>
	/// <param name="dropObject">ドロップしたオブジェクト</param>
	//--------------------------------------------------------------
	protected override void dragStartListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		//とりあえずアイテム情報を複製
		dragStart(item);

		//ベースのマークを消す
		baseItem_.MonsterItem.setMarker();
		//ベースがメニューを開いていた場合は閉じる
		baseGroup_.SlotMenu.close();

		//リストの情報変更
		if (ListSelectItem != null)
		{
			// A drag cancels any list selection and unlocks sorting before the drop mask is shown.
			listMenuClose();
			//リストの表示を変更可能にする
			list_.sortEnabled(true);
		}

		//ドロップ判定のマスクを表示
		dropListMaskObj_.SetActive(true);
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:リストからドラッグ終わったときの処理
	/// </summary>
	/// <param name="groupIndex">スロットのインデックス</param>
	/// <param name="item">スロットのアイテム</param>
	/// <param name="dropObject">ドロップしたオブジェクト</param>
	//--------------------------------------------------------------
	protected override void droppedListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		//アイテム情報を戻す
		dropped(item);
		//ドロップ判定のマスクを非表示
		dropListMaskObj_.SetActive(false);

		//スロットの上にない場合の表示
		if (dropObject != baseItem_.MonsterItem.gameObject)
		{
			soundPlayer_.sePlay("nt_sys_001");
			return;
		}

		soundPlayer_.sePlay("nt_sys_000");

		// changeRentel reads ListSelectItem, so the dragged item is stored there first.
		ListSelectItem = item;
		//表示を変更する
		changeRentel();
	}
	#endregion

	//--------------------------------------------------------------
	// <summary>
	/// 説	:モンスターリストのアイテムのマークを設定
	/// </summary>
	//--------------------------------------------------------------
	private void setSelect(SummonMonsterScrollItem item, bool selecting)
	{
		// A selected row is marked "selecting" and its input turned off, so the slotted monster
		// cannot be picked again; deselecting clears the mark and turns input back on.
		if (selecting == true)
		{
			item.setMarker("selecting");
		}
		else
		{
			item.setMarker();
		}
		item.setEnableInput(!selecting);
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:枠にセットするモンスターを変更
	/// </summary>
	//--------------------------------------------------------------
	private void changeRentel()
	{
		//保持しているモンスター情報がある場合
		if (baseItem_.MonsterItem.Status != null)
		{
			//スロット１にある枠の選択マーク消去
			SummonMonsterScrollItem item = list_.getScrollItem(baseItem_.MonsterItem.Status);
			if(item != null) {
				setSelect(item, false);
			}
		}

		//選択したモンスターをセット
		baseItem_.set(ListSelectItem.Status, list_.ParamviewType, true);
		listMenuClose();
		baseGroup_.closeMenu();

		// Looked up again after set, so the newly slotted monster's row gets the selecting mark.
		SummonMonsterScrollItem item1 = list_.getScrollItem(baseItem_.MonsterItem.Status);
		if(item1 != null) {
			setSelect(item1, true);
		}

		//モンスターステータスのセット
		statusView_.setStatus(baseItem_.MonsterItem.Status);

		//一覧を有効化
		list_.sortEnabled(true);
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:変更確認ウィンドウを出して、実際に変更するか決める。
	/// </summary>
	//--------------------------------------------------------------
	private void toDecide() {
		// Menus are closed first; the server call is made only when Yes is chosen.
		listMenuClose();
		baseGroup_.closeMenu();

		commonWindow.pushYesNoWindow(msgTable_.getMessage("WindowMsg_365_Title"),
			msgTable_.getMessage("WindowMsg_365_Body"),
			null,
			(Hashtable hashTable) => {
				if(commonWindow_ContentYesNo.isResultYes(hashTable) == true) {
					setGuildReinforceMonster();
				}
			});
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:協力モンスターを設定
	/// </summary>
	//--------------------------------------------------------------
	private void setGuildReinforceMonster() {
		// The connecting panel is hidden in each result callback, or right away when the kind
		// matches neither case and nothing is sent.
		ServiceLocator<ConnectingPanel>.Instance.onEnable(ConnectingPanel.PanelType.Connecting);

		int id = baseItem_.MonsterItem.Status.Id;
		switch(Singleton<GuildBattleMain>.Instance.kind_) {
		case GuildBattleMain.Kind.Normal:
			cache_.changeGuildBattelReinforce(targetUserId_, id, (int res) => {
				ServiceLocator<ConnectingPanel>.Instance.onDisable();

				//成功
				if(res == 0) {
					toBack();
				}
				//エラー
				else {
					showErrorWindow(res);
				}
			});
			break;
		case GuildBattleMain.Kind.Tournament:
			cache_.changeGuildTournamentReinforce(targetUserId_, id, (int res) => {
				ServiceLocator<ConnectingPanel>.Instance.onDisable();

				//成功
				if(res == 0) {
					toBack();
				}
				//エラー
				else {
					showErrorWindow(res);
				}
			});
			break;
		default:
			ServiceLocator<ConnectingPanel>.Instance.onDisable();
			break;
		}
	}

	/// <summary>
	/// Maps each listed negative result code to a title and body message pair and shows them in a
	/// one-button window.
	/// </summary>
	public static void showErrorWindow(int errorCode) {
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

		string title;
		string body;

		switch(errorCode) {
		case -28:
			title = "WindowMsg_400_Title";
			body = "WindowMsg_400_Body";
			break;
		case -26:
			title = "WindowMsg_370_Title";
			body = "WindowMsg_370_Body";
			break;
		case -25:
			title = "WindowMsg_369_Title";
			body = "WindowMsg_369_Body";
			break;
		case -24:
			title = "WindowMsg_368_Title";
			body = "WindowMsg_368_Body";
			break;
		case -20:
			title = "WindowMsg_367_Title";
			body = "WindowMsg_367_Body";
			break;
		case -52:
			title = "WindowMsg_431_Title";
			body = "WindowMsg_431_Body";
			break;
		case -51:
			title = "WindowMsg_430_Title";
			body = "WindowMsg_430_Body";
			break;
		case -50:
			title = "WindowMsg_429_Title";
			body = "WindowMsg_429_Body";
			break;
		case -46:
			title = "WindowMsg_432_Title";
			body = "WindowMsg_432_Body";
			break;
		case -111:
			title = "WindowMsg_556_Title";
			body = "WindowMsg_556_Body";
			break;
		case -110:
			title = "WindowMsg_555_Title";
			body = "WindowMsg_555_Body";
			break;
		case -10:
			title = "WindowMsg_366_Title";
			body = "WindowMsg_366_Body";
			break;

		default:
			return;	//ウィンドウが表示されない＝協力スキルを消すという処理になる。
		}

		commonWindow.pushOneButtonWindow(
			msgTable.getMessage(title),
			msgTable.getMessage(body),
			msgTable.getMessage("WindowMsg_OK"));
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:枠を削除
	/// </summary>
	//--------------------------------------------------------------
	private void removeRental()
	{
		//選択中なら選择解除
		if (ListSelectItem != null)
		{
			// Steps run in this order: close menus, clear the status view, then unmark the list
			// row. The row lookup uses the status still in the slot, so it must come before
			// baseItem_.remove.
			listMenuClose();
		}

		baseGroup_.closeMenu();

		//ステータスビューに何も表示しない
		statusView_.setStatus(null);

		SummonMonsterScrollItem item = list_.getScrollItem(baseItem_.MonsterItem.Status);
		if(item != null) {
			setSelect(item, false);
		}

		//解除して
		baseItem_.remove();

		//一覧を有効化
		list_.sortEnabled(true);
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:戻るボタン処理
	/// </summary>
	//--------------------------------------------------------------
	private void toBack()
	{
		//処理システムがデリートフェイズの場合、戻るボタンは無効
		if (IsFowardScene == false || isDeleting == true)
		{
			return;
		}

		//そのまま、戻る
		onDelete();

		HudMain.MultiTouchEnable = true;
	}

	//--------------------------------------------------------------
	// <summary>
	/// 説	:HOMEボタン処理
	/// </summary>
	//--------------------------------------------------------------
	private void toHome()
	{
		// In Normal map mode it goes home directly; in any other mode it reloads the own user's
		// map in Edit mode, and fim runs as the load callback.
		switch (ServiceLocator<PoliticMap>.Instance.Mode)
		{
		//ユーザーマップ画像の場合
		case PoliticMap.MapMode.Normal:
			HudMain.Instance.Generic.goHome();
			break;
		//ユーザーマップ編集画面の場合
		default:
			//シーン復帰引数バッファ
			if (fim == null) {
				// Created only on the first such call; later calls reuse the same delegate.
				fim = () =>
				{
					//シーンはすでに削除予約済み
					ServiceLocator<SceneManager>.Instance.removeAll();
					//HOMEへ
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
					//ＵＩ破棄
					HudMain.Instance.BldgEventMenu.clearButtons();
					HudMain.Instance.clearAndroidBackKeyAction();
					HudMain.Instance.clearLayout();
				};
			}
			Action PopNaviCallback = fim;
			ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.UserId,
					PopNaviCallback, null, PoliticMap.MapMode.Edit, false);
			break;
		}

		HudMain.MultiTouchEnable = true;
	}

	//==============================================================
//SummonMonsterListPageから引用
	//==============================================================
	//--------------------------------------------------------------
	// <summary>
	/// 説	:終了処理フレームワーク
	/// </summary>
	//--------------------------------------------------------------
	protected override IEnumerator onClose()
	{
		// Frees the list and slots, then pops the layout and back-key action that onStart pushed,
		// before the base close runs.
		list_.freeList();
		baseGroup_.freeSlots();

		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		return base.onClose();
	}

	/// <summary>
	/// Kinds other than Normal and Tournament fall back to the Normal header.
	/// </summary>
	private string getHeaderText() {
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		switch(Singleton<GuildBattleMain>.Instance.kind_) {
		case GuildBattleMain.Kind.Normal:
			return msgTable.getMessage("HeaderMsg_086");
		case GuildBattleMain.Kind.Tournament:
			return msgTable.getMessage("HeaderMsg_103");
		}

		return msgTable.getMessage("HeaderMsg_086");
	}

	/// <summary>
	/// Any other kind opens the Normal guide.
	/// </summary>
	private void setHelpText() {
		switch(Singleton<GuildBattleMain>.Instance.kind_) {
		case GuildBattleMain.Kind.Normal:
			HudMain.Instance.Generic.openHelpWindow("Html_Guide46");
			break;
		case GuildBattleMain.Kind.Tournament:
			HudMain.Instance.Generic.openHelpWindow("Html_Guide65");
			break;
		default:
			HudMain.Instance.Generic.openHelpWindow("Html_Guide46");
			break;
		}
	}

	/// <summary>
	/// Drops the target's reinforcement entry from the cache for the current kind; other kinds
	/// change nothing.
	/// </summary>
	private void removeReinforce() {
		switch(Singleton<GuildBattleMain>.Instance.kind_) {
		case GuildBattleMain.Kind.Normal:
			cache_.removeGuildReinforce(targetUserId_);
			break;
		case GuildBattleMain.Kind.Tournament:
			cache_.removeGuildTournamentReinforce(targetUserId_);
			break;
		}
	}

	/// <summary>
	/// Returns the cache's map for the current kind without copying it in this method; any other
	/// kind gets the Normal map.
	/// </summary>
	private Dictionary<int, int> getReinforcements() {
		switch(Singleton<GuildBattleMain>.Instance.kind_) {
		case GuildBattleMain.Kind.Normal:
			return cache_.GuildBattleReinforcements;
		case GuildBattleMain.Kind.Tournament:
			return cache_.GuildTournamentReinforcements;
		}

		return cache_.GuildBattleReinforcements;
	}

	/// <summary>
	/// One entry per guild deck; setup uses the list position as the deck index. Any other kind
	/// gets the Normal list.
	/// </summary>
	private List<GuildBattleDeckData> getGuildDeck() {
		switch(Singleton<GuildBattleMain>.Instance.kind_) {
		case GuildBattleMain.Kind.Normal:
			return cache_.GuildDeckList;
		case GuildBattleMain.Kind.Tournament:
			return cache_.GuildTournamentDeckList;
		}

		return cache_.GuildDeckList;

	}

	//顔枠に選択表示処理。
	private void setIndeckForGuildBattle(SummonMonsterScrollItem item, int index) {
		if(item != null) {
			switch(Singleton<GuildBattleMain>.Instance.kind_) {
			case GuildBattleMain.Kind.Normal:
				item.setInDeck(false, index + 1, index + 1);
				break;
			case GuildBattleMain.Kind.Tournament:
				item.setInDeck(false, index + 1, index + 3);
				break;
			}
		}
	}
}
