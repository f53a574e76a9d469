/*
 * Drives a monster-selling page. The player moves monsters from a scrolling list into a fixed row
 * of sell slots, sees the running price, and confirms a sale that is sent to the server. setup
 * collects the monsters that are in decks, reinforcements, rentals and similar uses into
 * deckMonsters_. sortCallBack and the list's switch callback use that set, together with
 * protection and sell-type checks, to mark and disable list items whenever items are laid out.
 * Taps and drags on list items and slots all end in changeSelectItem or removeSelectItem, which
 * keep filled slots packed from index 0 and recompute the price and the sell button state. After a
 * confirmed sale, the local counts and gold change before the request, and the server's resources
 * reply then overwrites the wallets.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public class SummonMonsterSell : SummonMonsterListPage
{
	/// <summary>
	/// Key read from the init hash in onStart. Its value is cast straight to bool, so it must be a
	/// bool when present, and it decides whether onClose reloads the player's own map.
	/// </summary>
	public static readonly string reloadOwnMapKey_g = "reloadOwnMap";
	
	[SerializeField] private SummonMonsterSellCalcView calcView_;
	[SerializeField] private GameObject bg_;
	[SerializeField] private SpriteText listTitle_;
	[SerializeField] private SpriteText sellButtonText_;
	[SerializeField] private UIStateToggleBtn collectToggle_;
	[SerializeField] private UIButton removeButton_;
	[SerializeField] private UIButton sellButton_;
	
	summonMonsterCache cache_;
	SoundPlayer soundPlayer_;
	MessageTableAccessor msgTable_;

	//保護モンスターのマスクを外すために使用する
	Dictionary<int, summonMonsterStatus> protectListItems_;
	//削除できないモンスターのマスクを外すために使用する
	Dictionary<int, summonMonsterStatus> cantSellMonsters_;
	//デッキにセットしてある時の、デッキマーク用辞書
	Dictionary<int, summonMonsterCache.UnSelectableType> deckMonsters_;
	/// <summary>
	/// Maps a monster id to the guild deck index passed to the deck marker. Guild battle decks
	/// store their list index, and guild tournament decks store the index plus 2, so tournament
	/// deck 1 is stored as 3.
	/// </summary>
	Dictionary<int, int> guildDeckMonsters_;
	
	/// <summary>
	/// The page's only sell list, taken from the first slot group. Filled slots are kept contiguous
	/// from index 0, so sellCount can find the first empty one.
	/// </summary>
	SlotGroup  sellGroup_;
	
	//自分のゾーンデータを再読み込みするかどうか
	bool reloadOwnMap_ = false;

	/// <summary>
	/// Assigned in onStart before setup runs, because canSell reads it while list items are being
	/// masked.
	/// </summary>
	MonsterTableAccessor monsterTable_;
	
	//初期化処理
	protected override IEnumerator onStart(Hashtable initHash)
	{
		monsterTable_ = Singleton<MonsterTableAccessor>.Instance;
		if (initHash.ContainsKey(reloadOwnMapKey_g))
		{
			reloadOwnMap_ = (bool)initHash[reloadOwnMapKey_g];
		}
		
		bg_.SetActive(true);
		// The background sits at local z -300 during the one-frame wait, and returns to the origin
		// only after setup has built the page.
		bg_.transform.localPosition = Vector3.back * 300.0f;
		yield return null;
		setup();
		bg_.transform.localPosition = Vector3.zero;
		
		// The header layout pushed here and the back-key action registered below are both popped
		// again in onClose.
		HudMain.Instance.pushLayout("header");
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		HudMain.Instance.Generic.setupHeader(
			msgTable.getMessage("HeaderMsg_005"),
			toBack,
			toMap,
			() => { HudMain.Instance.Generic.openHelpWindow("Html_Guide11"); }
		);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		// When the collect toggle changes, each monster already in a sell slot has its list item's
		// CanTap set to match the new mode. In collect mode those items can be tapped to take them
		// back out; in menu mode they cannot.
		collectToggle_.SetValueChangedDelegate(
			(obj) =>
			{
				soundPlayer_.sePlay("nt_sys_000");
				for (int i = 0; i < sellGroup_.slots_.Length; ++i)
				{
					if (sellGroup_.slots_[i].MonsterItem.Status != null)
					{
						var scrollItem = list_.getScrollItem(sellGroup_.slots_[i].MonsterItem.Status);
						if (scrollItem != null)
							scrollItem.CanTap = IsCollectMode;
					}
				}
			}
		);
		// The sell button starts disabled and becomes enabled only when changeSelectItem or
		// removeSelectItem finds at least one filled slot.
		sellButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		StartCoroutine(OneTimeGuideManager.Instance.Open(OneTimeGuideManager.Type.MonsterSelling));
	}
	
	/// <summary>
	/// Collects the ids of monsters used elsewhere into deckMonsters_, then prepares the sell
	/// slots, list callbacks, texts and button handlers. The first category to claim an id keeps
	/// its type, because every later category checks ContainsKey first. Called from onStart after a
	/// one-frame wait.
	/// </summary>
	public void setup()
	{
		 msgTable_ = Singleton<MessageTableAccessor>.Instance;
		 soundPlayer_ =  ServiceLocator<SoundPlayer>.Instance;
		
		 cache_ = ServiceLocator<summonMonsterCache>.Instance;
		
		//デッキにセットしてあるのを探す ******************************************************
		deckMonsters_ = new Dictionary<int, summonMonsterCache.UnSelectableType>();
		guildDeckMonsters_ = new Dictionary<int, int>();
		
		// ギルドデッキを探す
		List<GuildBattleDeckData> guildBattles = cache_.GuildDeckList;
		// Guild battle decks are read first, so their type wins over any later category for the
		// same id; negative ids are skipped.
		for (int i = 0; i < guildBattles.Count; i++)
		{
			for (int j = 0; j < guildBattles[i].MonsterIds.Count; j++)
			{
				int monsterId = guildBattles[i].MonsterIds[j];
				if (monsterId >= 0)
				{
					deckMonsters_.Add(monsterId, summonMonsterCache.UnSelectableType.GuildParty);
					guildDeckMonsters_.Add(monsterId, i);
				}
			}
		}

		List<GuildBattleDeckData> guildTournamentBattles = cache_.GuildTournamentDeckList;
		for (int i = 0; i < guildTournamentBattles.Count; i++)
		{
			for (int j = 0; j < guildTournamentBattles[i].MonsterIds.Count; j++)
			{
				int monsterId = guildTournamentBattles[i].MonsterIds[j];
				if (monsterId >= 0 && deckMonsters_.ContainsKey(monsterId) == false)
				{
					deckMonsters_.Add(monsterId, summonMonsterCache.UnSelectableType.GuildTournamentParty);
					// The tournament index is offset by 2 before storing, for example tournament
					// deck 0 is stored as 2, and setDeckMarker later passes that value to
					// createGuildDeckParamHash.
					guildDeckMonsters_.Add(monsterId, i + 2);
				}
			}
		}

		// ギルド防衛に登録しているモンスター
		if (cache_.GuildDefenseMonsterId >= 0 &&
		    deckMonsters_.ContainsKey(cache_.GuildDefenseMonsterId) == false)
		{
			deckMonsters_.Add(cache_.GuildDefenseMonsterId, summonMonsterCache.UnSelectableType.DefenseMonster);
		}
		
		// ギルド戦で応援用にしているモンスター
		foreach (var reinforcement in cache_.GuildBattleReinforcements.Values)
		{
			if (deckMonsters_.ContainsKey(reinforcement) == false)
			{
				deckMonsters_.Add(reinforcement, summonMonsterCache.UnSelectableType.GuildReinforcement);
			}
		}

		// ギルド対抗戦に登録しているモンスター
		if (cache_.GuildTournamentDefenseMonsterId >= 0 &&
		    deckMonsters_.ContainsKey(cache_.GuildTournamentDefenseMonsterId) == false)
		{
			deckMonsters_.Add(cache_.GuildTournamentDefenseMonsterId, summonMonsterCache.UnSelectableType.DefenseMonster);
		}
		
		// ギルド対抗戦で応援用にしているモンスター
		foreach (var reinforcement in cache_.GuildTournamentReinforcements.Values)
		{
			if (deckMonsters_.ContainsKey(reinforcement) == false)
			{
				deckMonsters_.Add(reinforcement, summonMonsterCache.UnSelectableType.GuildTournamentReinforcement);
			}
		}

		List<LeagueBattleDeckData> miniRankingBattles = cache_.MiniRankingDeck;
		for (int i = 0; i < miniRankingBattles.Count; i++)
		{
			for (int j = 0; j < miniRankingBattles[i].MonsterIds.Count; j++)
			{
				int monsterId = miniRankingBattles[i].MonsterIds[j];
				if (monsterId >= 0 && deckMonsters_.ContainsKey(monsterId) == false)
				{
					deckMonsters_.Add(monsterId, summonMonsterCache.UnSelectableType.MiniRanking);
				}
			}
		}
		
		//バトル中のパーティのモンスターを探す
		List<NormalDeckData> useDeckList = cache_.DeckList;
		// Normal decks are resolved to statuses through the cache and null entries are skipped. A
		// monster already claimed by a guild or ranking deck keeps that earlier type.
		foreach(DeckData useDeck in useDeckList)
		{
			List<summonMonsterStatus>  deck = cache_.getDeckStatues(useDeck);
			for (int i=0;i< deck.Count;i++ )
			{
				if(deck[i] != null)
				{
					int monsterId = deck[i].Id;
					
					//まだ辞書に登録されていないものを登録
					if(!deckMonsters_.ContainsKey(monsterId))
					{
						deckMonsters_.Add(monsterId,summonMonsterCache.UnSelectableType.Party);
					}
				}
			}
		}
		
		//マルチバトル中のモンスターを探す
		for(int i = 0;i < cache_.CoopDeckData.MonsterIds.Count;i++)
		{
			if(cache_.CoopDeckData.MonsterIds[i] >= 0)
			{
				if(!deckMonsters_.ContainsKey(cache_.CoopDeckData.MonsterIds[i]))
				{
					deckMonsters_.Add(cache_.CoopDeckData.MonsterIds[i],summonMonsterCache.UnSelectableType.Coop);
				}
			}
		}
		
		//効率化ができるモンスターを探す
		for(int i = 0;i < cache_.IncreaseList.Length;i ++)
		{
			summonMonsterCache.IncreaseData data = cache_.IncreaseList[i];
			
			if(data.Monster >= 0)
			{
				if(!deckMonsters_.ContainsKey(data.Monster))
				{
					deckMonsters_.Add(data.Monster,summonMonsterCache.UnSelectableType.Increase);
				}
			}
		}
		
		// レンタルに設定しているモンスターを探す
		for (int i = 0; i < cache_.RentalMonsters.Count; i++)
		{
			if (cache_.RentalMonsters[i] > 0 &&
			    deckMonsters_.ContainsKey(cache_.RentalMonsters[i]) == false)
			{
				deckMonsters_.Add(cache_.RentalMonsters[i], summonMonsterCache.UnSelectableType.Rental);
			}
		}

		//レジェンド融合素材を探す
		cache_.checkLegendData();
		if(cache_.LegendMonsterCount > 0)
		{
			for(int i = 0;i < cache_.LegendMonsterIds.Count;i ++)
			{
				if( !deckMonsters_.ContainsKey( cache_.LegendMonsterIds[i] ) && cache_.getMonsterStatus(cache_.LegendMonsterIds[i]).LegendData.IsPowerup)
				{
					deckMonsters_.Add( cache_.LegendMonsterIds[i],summonMonsterCache.UnSelectableType.LegendEvolution);
				}
			}
		}
		
		//ツアー制限パーティに指定されているモンスターを探す
		List<int> tourIdList = cache_.getTourLockdMemberList();
		int tourIdCount = tourIdList.Count;
		if(tourIdCount > 0)
		{
			for(int i = 0; i < tourIdCount; i++)
			{
				if(!deckMonsters_.ContainsKey(tourIdList[i]))
				{
					deckMonsters_.Add(tourIdList[i],summonMonsterCache.UnSelectableType.Tour);
				}
			}
		}
		// This defense id is registered only when greater than 0, while the guild defense ids
		// above accept 0.
		if(cache_.DefenseMonsterId > 0)
		{
			if (!deckMonsters_.ContainsKey(cache_.DefenseMonsterId))
			{
				deckMonsters_.Add(cache_.DefenseMonsterId, summonMonsterCache.UnSelectableType.DefenseMonster);
			}
		}
		//***************************************************************************************
		
		
		sellGroup_ = groups_[0];
		
		// とりあえず仮で用意されているスロットを削除しておく。（EditorのPrefab編集から直接消すとマズい模様）
		sellGroup_.setSlot(sellGroup_.slots_.Length, null, -1);
		
		// ドラッグ領域拡張
		sellGroup_.setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);
		// Monsters shown in sell slots cannot open the detail protect option. List items get
		// CanDetailProtect back when they leave the sell list.
		for(int i = 0;i < sellGroup_.slots_.Length;i++)
		{
			sellGroup_.slots_[i].MonsterItem.CanDetailProtect = false;
		}
		
		// 移動処理を呼ばない分の整合性検査
		setupListPage(true);
		// Runs after the status screen closes for an item. If that item was the selected list
		// item, it is pushed into the sell slots through tapListItem. The item is then masked or
		// unmasked to follow a change of its protect flag. Unmasking also requires the id to be
		// absent from deckMonsters_ and cantSellMonsters_, since those reasons disable input too.
		list_.setFromDetailCallback(
			(itemObject) =>
			{
				// ステータス画面で変更したモンスターを強制で出荷ページに移す
				if(itemObject == ListSelectItem)
				{
					tapListItem(itemObject, null);
				}
				
				// 保護フラグ状態をもとにマスクフラグを確認
				if (itemObject.Status.IsProtect == false && protectListItems_.ContainsKey(itemObject.Status.Id))
				{
					protectListItems_.Remove(itemObject.Status.Id);
					if (deckMonsters_.ContainsKey(itemObject.Status.Id) == false && 
					    cantSellMonsters_.ContainsKey(itemObject.Status.Id) == false)
					{
						itemObject.setEnableInput(true);
					}
				}
				
				if (itemObject.Status.IsProtect == true && protectListItems_.ContainsKey(itemObject.Status.Id) == false)
				{
					protectListItems_.Add(itemObject.Status.Id, itemObject.Status);
					itemObject.setEnableInput(false);
				}
			}
		);
		
		// These dictionaries must exist before sortCallBack runs, because it first iterates them
		// to unmask the previous protected and unsellable items.
		protectListItems_ = new Dictionary<int, summonMonsterStatus>();
		cantSellMonsters_ = new Dictionary<int, summonMonsterStatus>();
		sortCallBack();
		
		removeButton_.Text = msgTable_.getMessage("SystemMsg_SellRemove");
		listTitle_.Text = msgTable_.getMessage("HeaderMsg_025");
		sellButtonText_.Text = msgTable_.getMessage("SystemMsg_Sell");
		
		// The price view's maximum equals the slot count, which is the same limit at which
		// tapListItem stops adding monsters.
		calcView_.MaxCount = sellGroup_.slots_.Length;
		calcView_.PossessionText = list_.PossessionText;

		collectToggle_.Text = msgTable_.getMessage("SystemMsg_CollectingSelect");
		
		// Tapping outside the list menu acts like tapping the selected list item again, which
		// tapListItem treats as deselecting it.
		listMenu_.TapOutClosedCallback = () =>
		{
			tapListItem(ListSelectItem, null);
		};
		// Likewise, tapping outside the slot menu re-taps the selected slot, which tapGroupItem
		// treats as deselecting it.
		sellGroup_.SlotMenu.TapOutClosedCallback = () =>
		{
			tapGroupItem(0, sellGroup_.SelectItem, null);
		};

		// The list applies this to each container it switches in, so reused items get the deck
		// marker, sell-slot selection, CanTap and input masks that match the current state.
		Action<IUIListObject, int> cb = (obj, id) =>
		{
			SummonMonsterScrollContainer container = ((IUIObject)obj).gameObject.GetComponent<SummonMonsterScrollContainer>();
			for (int i = 0; i < container.ScrollItems.Count; ++i)
			{
				SummonMonsterScrollItem item = container.ScrollItems[i];
				if (deckMonsters_.ContainsKey(item.Status.Id))
				{
					if (guildDeckMonsters_.ContainsKey(item.Status.Id))
						setDeckMarker(item, deckMonsters_[item.Status.Id], guildDeckMonsters_[item.Status.Id]);
					else
						setDeckMarker(item, deckMonsters_[item.Status.Id]);
				}
				item.CanDetailProtect = true;
				// An item whose id matches a filled slot is shown as selected at that slot index,
				// and can only be tapped in collect mode.
				for (int j = 0; j < sellGroup_.slots_.Length; j++)
				{
					if (sellGroup_.slots_[j].MonsterItem.Status != null &&
					    sellGroup_.slots_[j].MonsterItem.Status.Id == item.Status.Id)
					{
						item.setInSelect(j);
						item.CanDetailProtect = false;
						item.CanTap = IsCollectMode;
					}
				}
				if (item.Status.IsProtect)
				{
					item.setEnableInput(false);
				}
				
				// Unsellable monster types stay disabled even when they are not protected.
				if (canSell(item.Status.MonsterId) == false)
				{
					item.setEnableInput(false);
				}
			}
		};
		
		list_.switchItemCallback_ = cb;
		
		//集積チェックボタンの、一部 18文字以降がはみ出していたものをはみ出さないようにローカライズ処理
		localizeTextScale.Instance.scalingTextToButton(collectToggle_.width,collectToggle_.spriteText,24.0f);
		
		//ボタンイベント設定 (これを 一番最後において置かないと効果音だけ複数回再生されてしまったりするんで注意!!)
		HudUtil.setButtonDelegate(sellButton_, "nt_sys_000", sellItem);
		HudUtil.setButtonDelegate(removeButton_, "nt_sys_000", removeAllItem);
	}

	/// <summary>
	/// Closes the list menu when a list item is selected, then restores the slot menu button: no
	/// button for an empty selected slot, and Remove for a filled one. sortCallBack calls this
	/// last.
	/// </summary>
	protected override void pageMove()
	{
		if(ListSelectItem != null)
		{
			listMenuClose();
			list_.sortEnabled(true);
			
			if(sellGroup_.SelectItem != null)
			{
				if(sellGroup_.SelectItem.Status == null)
				{
					sellGroup_.SlotMenu.setButton(false);
				}
				else
				{
					sellGroup_.SlotMenu.setButton(true, Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Remove"), removeSelectItem);
				}
			}
		}
	}
	
	/// <summary>
	/// Re-lays out all markers after the list is sorted. The old protected and unsellable items are
	/// unmasked first. Both dictionaries are then rebuilt from the list and the new sets are
	/// masked, so an item that lost protection since the last pass is not left disabled.
	/// </summary>
	protected override void sortCallBack()
	{
		changeMaskProtected(true);
		changeMaskCantSell(true);

		//デッキにセットしてるかどうか ******************************************************************
		foreach (var kv in deckMonsters_)
		{
			SummonMonsterScrollItem item = list_.getScrollItem(kv.Key);
			if(item == null)
			{
				continue;
			}
			else if(guildDeckMonsters_.ContainsKey(item.Status.Id))
			{
				setDeckMarker(item, kv.Value, guildDeckMonsters_[kv.Key]);
			}
			else
			{
				setDeckMarker(item, kv.Value);
			}
		}

		// Every shown item gets CanDetailProtect back first; the sell-slot loop further down turns
		// it off again for monsters that sit in a slot.
		var items = list_.getScrollItem(st => true);
		foreach ( var item in items )
		{
			item.CanDetailProtect = true;
		}
		for (int i = 0; i < sellGroup_.slots_.Length; ++i)
		{
			if (sellGroup_.slots_[i].MonsterItem.Status != null)
			{
				var scrollItem = list_.getScrollItem(sellGroup_.slots_[i].MonsterItem.Status);
				if (scrollItem != null)
					scrollItem.CanDetailProtect = true;
			}
		}
		
		//******************************************************************************************
		
		//出荷中のモンスターのスロット配置 ************************************************************
		for (int i = 0; i < sellGroup_.slots_.Length; i ++ )
		{
			summonMonsterStatus sellStatus = sellGroup_.slots_[i].MonsterItem.Status;
			if (sellStatus != null)
			{
				sellGroup_.slots_[i].set(sellStatus, list_.ParamviewType, true);
				SummonMonsterScrollItem scrollItem = list_.getScrollItem(sellStatus);
				if (scrollItem != null)
				{
					scrollItem.setInSelect(i);
					scrollItem.CanDetailProtect = false;
					scrollItem.CanTap = IsCollectMode;
				}
			}
		}
		//******************************************************************************************
		
		//保護されているモンスターを取得データと取得処理
		protectListItems_ = list_.getAllMonsterStatuses(st => st.IsProtect);
		cantSellMonsters_ = list_.getAllMonsterStatuses(st => canSell(st.MonsterId) == false);
		
		changeMaskProtected(false);
		changeMaskCantSell(false);

		pageMove();
	}
	
	
	//デッキにセットしてある時のデッキマーク設定
	private void setDeckMarker(SummonMonsterScrollItem item, summonMonsterCache.UnSelectableType type, int guildDeckId = -1)
	{
		if (item == null)
		{
			return ;
		}
		item.setUnselectable(type, guildDeckId < 0 ? null : summonMonsterCache.createGuildDeckParamHash(guildDeckId));
	}
	
	//pulicで設定したコールバック関数
	protected override void tapListItem(SummonMonsterScrollItem item, GameObject droppedTarget)
	{
		if (item == null ||item.Status == null)
		{
			return ;
		}
		
		MessageTableAccessor msgtable = Singleton<MessageTableAccessor>.Instance;
		
		if(ListSelectItem != null)
		{
			ListSelectItem.setMarker(null);
			
			if (ListSelectItem.Status.Id == item.Status.Id)
			{
				listMenuClose();
				list_.sortEnabled(true);
				
				soundPlayer_.sePlay("nt_sys_001");
				
				if(sellGroup_.SelectItem != null)
				{
					if(sellGroup_.SelectItem.Status == null)
					{
						sellGroup_.SlotMenu.setButton(false);
					}
					else
					{
						sellGroup_.SlotMenu.setButton(true,msgtable.getMessage("SystemMsg_Remove"),removeSelectItem);
					}
				}
				
				setCoopMarker(item);
				return ;
			}
			else
			{
				SummonMonsterScrollItem listSelectItem = list_.getScrollItem(ListSelectItem.Status);
				if (null != listSelectItem)
				{
					setCoopMarker(listSelectItem);
				}
			}
		}
		
		if (IsCollectMode)
		{
			listMenuClose();
			
			// 共通のオブジェクトなので、グループメニューはこの際閉じておく。
			if(sellGroup_.SlotMenu.IsOpen)
			{
				sellGroup_.closeMenu();
			}
			
			int index = sellGroup_.slotsIndex(item.Status);
			
			if(index < 0)
			{
				// 出荷リストに存在しない
				int emptyIndex = sellCount();
				
				// sellCount returns the first empty slot index. When it equals the slot count
				// every slot is filled, and the tap is ignored without playing a sound.
				if (emptyIndex == sellGroup_.slots_.Length)
				{
					return;
				}
				ListSelectItem = item;
				// The target is the first empty slot, which keeps the filled slots contiguous.
				sellGroup_.SelectItem = sellGroup_.slots_[emptyIndex].MonsterItem;
				changeSelectItem();
			}
			else
			{
				// 出荷リストに存在している
				sellGroup_.SelectItem = sellGroup_.slots_[index].MonsterItem;
				removeSelectItem();
			}
			
			soundPlayer_.sePlay("nt_sys_000");
		}
		else
		{
			listMenu_.open(item, item.Status);
			listMenu_.setButton(false);
			
			list_.sortEnabled(false);
			
			if(sellGroup_.SelectItem != null)
			{
				if(sellGroup_.SelectItem.Status == null)
				{
					sellGroup_.SlotMenu.setButton(
						true, msgtable.getMessage("SystemMsg_Set"), changeSelectItem);
				}
				else
				{
					sellGroup_.SlotMenu.setButton(
						true,msgtable.getMessage("SystemMsg_Change"), changeSelectItem);
				}
			}
			
			item.setMarker( String.Empty );
			ListSelectItem = item;
			
			soundPlayer_.sePlay("nt_sys_000");
		}
	}
	
	//このページ独特の処理
	protected override void dragStartListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		// While a list item is dragged, menus are closed, sorting is re-enabled, and
		// dropListMaskObj_ is shown until droppedListItem hides it.
		dragStart(item);
		
		sellGroup_.closeMenu();
		listMenuClose();
		
		list_.sortEnabled(true);
		
		dropListMaskObj_.SetActive(true);
	}
	
	protected override void droppedListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		dropped(item);
		
		dropListMaskObj_.SetActive (false);
		
		// A drop that lands outside any scroll item cancels the move.
		if (dropObject == null || dropObject.GetComponent<SummonMonsterScrollItem>() == null)
		{
			soundPlayer_.sePlay ("nt_sys_001");
			
			// 共闘で使われている場合のマーク
			setCoopMarker(item);
			return;
		}
		
		//ドロップ後
		soundPlayer_.sePlay ("nt_sys_000");
		
		sellGroup_.SelectItem = dropObject.GetComponent<SummonMonsterScrollItem>();
		// A drop on a scroll item that is not one of the sell slots gives a negative index and
		// also cancels the move.
		int dropIndex = sellGroup_.slotsIndex(sellGroup_.SelectItem);
		
		if (dropIndex < 0)
		{
			sellGroup_.SelectItem = null;
			
			// 共闘で使われている場合のマーク
			setCoopMarker(item);
			return;
		}
		
		// A drop past the filled part is redirected to the first empty slot: with 2 filled slots,
		// a drop on slot 5 lands in slot 2. A drop on a filled slot replaces that slot's monster.
		if (sellCount() > dropIndex)
		{
			sellGroup_.SelectItem = sellGroup_.slots_[dropIndex].MonsterItem;
		}
		else
		{
			sellGroup_.SelectItem = sellGroup_.slots_[sellCount()].MonsterItem;
		}
		ListSelectItem = item;
		
		changeSelectItem();
	}
	
	/// <summary>
	/// Tapping the selected slot again deselects it. In collect mode a filled slot is removed at
	/// once and an empty slot does nothing. Otherwise the slot menu opens with Remove when no list
	/// item is selected, or with Set or Change when one is.
	/// </summary>
	protected override void tapGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		if (item == null) 
		{
			return ;
		}
		
		// スロット選択状態を切り替える
		if(sellGroup_.SelectItem != null)
		{
			sellGroup_.SelectItem.setMarker(null);
			if(sellGroup_.SelectItem == item)
			{
				soundPlayer_.sePlay("nt_sys_001");
				sellGroup_.SelectItem = null;
				sellGroup_.SlotMenu.close();
				return ;
			}
		}

		if (IsCollectMode)
		{
			listMenuClose();
			if (sellGroup_.SlotMenu.IsOpen)
				sellGroup_.SlotMenu.close();
			if (item.Status != null)
			{
				sellGroup_.SelectItem = item;
				soundPlayer_.sePlay("nt_sys_001");
				removeSelectItem();
			}
			return ;
		}
		
		else
		{
			MessageTableAccessor msgtable = Singleton<MessageTableAccessor>.Instance;
			
			sellGroup_.SlotMenu.open(item, item.Status);
			
			if(ListSelectItem == null)
			{
				if(item.Status == null)
				{
					sellGroup_.SlotMenu.setButton(false);
				}
				else
				{
					sellGroup_.SlotMenu.setButton(true, msgtable.getMessage("SystemMsg_Remove"), removeSelectItem);
				}
			}
			else
			{
				if(item.Status == null)
				{
					sellGroup_.SlotMenu.setButton(true, msgtable.getMessage("SystemMsg_Set"), changeSelectItem);
				}
				else
				{
					sellGroup_.SlotMenu.setButton(true, msgtable.getMessage("SystemMsg_Change"), changeSelectItem);
				}
			}
			
			item.setMarker( String.Empty );
			sellGroup_.SelectItem = item;
			
			soundPlayer_.sePlay("nt_sys_000");
		}
	}
	
	//このページ独特の処理
	protected override void dragStartGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		dragStart(item);
		
		sellGroup_.closeMenu();
		listMenuClose();
		
		list_.sortEnabled(true);
		
		// The slot group stays masked during the drag and is unmasked in droppedGroupItem.
		sellGroup_.setMask(true);
		
	}
	
	/// <summary>
	/// Dropping a slot's monster onto a list item puts that list monster into the slot, and
	/// dropping it anywhere else removes it from the sell slots. The drop is also treated as a
	/// removal when the target is protected, already in a slot, not tappable, or listed in
	/// deckMonsters_.
	/// </summary>
	protected override void droppedGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		dropped(item);
		
		sellGroup_.setMask(false);
		
		if (dropObject == null)
		{
			removeSelectItem(item, dropObject);
			soundPlayer_.sePlay ("nt_sys_001");
			return;
		}
		
		SummonMonsterScrollItem scrollitem = dropObject.GetComponent<SummonMonsterScrollItem>();
		
		if(scrollitem == null || scrollitem.Status == null || protectListItems_.ContainsKey(scrollitem.Status.Id))
		{
			removeSelectItem(item, dropObject);
			soundPlayer_.sePlay ("nt_sys_001");
			return;
		}
		//ドロップ後
		soundPlayer_.sePlay ("nt_sys_000");
		
		ListSelectItem = scrollitem;
		// A target that is itself a slot item gives a non-negative index here, and the dragged
		// monster is then removed.
		int sellIndex = sellGroup_.slotsIndex(ListSelectItem);
		if (sellIndex >= 0)
		{
			removeSelectItem(item, dropObject);
			ListSelectItem = null;
			return;
		}

		if (scrollitem.CanTap == false || 
		    sellGroup_.slotsIndex(ListSelectItem.Status) >= 0 ||	// 別の枠に出荷リストに登録されている場合スキップ
		    deckMonsters_.ContainsKey(scrollitem.Status.Id))
		{
			removeSelectItem(item, dropObject);
			ListSelectItem = null;
			return;
		}
		
		// The dragged slot becomes the selected slot, and changeSelectItem fills it with the list
		// monster it was dropped on.
		sellGroup_.SelectItem = item;
		changeSelectItem();
	}
	
	//このページ独特の処理
	private void changeMaskProtected(bool enable)
	{
		foreach (var pair in protectListItems_)
		{
			SummonMonsterScrollItem item = list_.getScrollItem(pair.Value);
			if(item != null)
			{
				item.setEnableInput(enable);
			}
		}
	}

	private void changeMaskCantSell(bool enable)
	{
		foreach (var pair in cantSellMonsters_)
		{
			SummonMonsterScrollItem item = list_.getScrollItem(pair.Value);
			if(item != null)
			{
				item.setEnableInput(enable);
			}
		}
	}
	
	/// <summary>
	/// Returns the index of the first empty slot, which equals the number of filled slots while the
	/// slots stay packed. Slots [A, B, empty, empty] give 2, and four filled slots give 4.
	/// </summary>
	private int sellCount()
	{
		for (int i = 0;i < sellGroup_.slots_.Length;i ++ )
		{
			if(sellGroup_.slots_[i].MonsterItem.Status == null)
			{
				return i;
			}
		}
		return sellGroup_.slots_.Length;
	}
	
	/// <summary>
	/// Marks each slot's list item with that slot index, turns off its detail protect option, and
	/// makes its CanTap follow the collect mode.
	/// </summary>
	private void setSellMarker()
	{
		// 出荷中のモンスターのスロット配置 ******************************************************************
		for (int i=0;i<sellGroup_.slots_.Length;i++ )
		{
			if (sellGroup_.slots_[i].MonsterItem != null)
			{
				SummonMonsterScrollItem scrollItem = list_.getScrollItem(sellGroup_.slots_[i].MonsterItem.Status);
				if (scrollItem != null)
				{
					scrollItem.setInSelect(i);
					scrollItem.CanDetailProtect = false;
					scrollItem.CanTap = IsCollectMode;
				}
			}
		}
		//**************************************************************************************************
	}
	
	/// <summary>
	/// Overload with the drag handler's parameter shape: selects the given slot item and removes
	/// it.
	/// </summary>
	private void removeSelectItem(SummonMonsterScrollItem item, GameObject droppedTarget)
	{
		sellGroup_.SelectItem = item;
		removeSelectItem();
	}
	
	/// <summary>
	/// Removes the selected slot's monster and returns its list item to its normal state. It then
	/// shifts later slots forward so the filled slots stay contiguous, and recomputes the price and
	/// the sell button from what remains.
	/// </summary>
	private void removeSelectItem()
	{
		int sellIndex = sellGroup_.slotsIndex(sellGroup_.SelectItem);
		
		SummonMonsterScrollItemSlot slot = sellGroup_.slots_[sellIndex];
		SummonMonsterScrollItem scrollItem =  list_.getScrollItem(slot.MonsterItem.Status);
		
		if (scrollItem != null)
		{
			scrollItem.setOutSelect();
			scrollItem.CanDetailProtect = true;

			setCoopMarker(scrollItem);
		}
		
		slot.remove();
		
		//順番の入れ替え
		for (int i = sellIndex;i < sellGroup_.slots_.Length;i ++ ) 
		{
			if (i == sellGroup_.slots_.Length-1)
			{
				sellGroup_.slots_[i].remove();
			}
			else
			{
				sellGroup_.slots_[i].set(sellGroup_.slots_[i+1], list_.ParamviewType);
				
				if(sellGroup_.slots_[i+1].MonsterItem.Status == null)
				{
					break;
				}
			}
		}
		
		setSellMarker();
		
		List<summonMonsterStatus> sellMonster = new List<summonMonsterStatus>();
		for (int i = 0;i < sellGroup_.slots_.Length;i ++)
		{
			if(sellGroup_.slots_[i].MonsterItem.Status == null)
			{
				continue;
			}
			sellMonster.Add(sellGroup_.slots_[i].MonsterItem.Status);
		}
		calcView_.calcPrice(sellMonster);
		
		if(sellMonster.Count > 0)
		{
			sellButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		else
		{
			sellButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		
		sellGroup_.closeMenu();
	}
	
	/// <summary>
	/// Puts ListSelectItem's monster into the selected slot. An empty selected slot means appending
	/// at the first empty index; a filled one means replacing it and releasing the replaced
	/// monster's list item. The price is computed from the filled slots with the new monster added
	/// or substituted.
	/// </summary>
	private void changeSelectItem()
	{
		sellGroup_.SelectItem.setMarker(null);
		int sellIndex = sellGroup_.slotsIndex(sellGroup_.SelectItem);
		
		List<summonMonsterStatus> sellMonster = new List<summonMonsterStatus>();
		for (int i = 0;i < sellGroup_.slots_.Length;i ++)
		{
			if(sellGroup_.slots_[i].MonsterItem.Status == null)
			{
				continue;
			}
			sellMonster.Add(sellGroup_.slots_[i].MonsterItem.Status);
		}
		
		if(sellGroup_.SelectItem.Status == null)
		{// 初期状態が目に見えなくなる
			// 出荷がMaxの数かどうか確認
			if((sellCount()+1) == cache_.MonsterCount)
			{// 出荷がMaxの数
				// これ以上空きスロットがないため出荷スロットに入れられないことを告知
				UIManager.instance.LockInput();
				
				string title = msgTable_.getMessage("WindowMsg_139_Title");
				string message = StringUtil.format(msgTable_.getMessage("WindowMsg_139_Body"), 
				    msgTable_.getMessage(DataModel.MoneyType.Gold.MessageId));
				string ok = msgTable_.getMessage("WindowMsg_OK");
				
				commonWindow.pushOneButtonWindow(title,
				                                 message,
												 ok, 
												 (prefabObj) => {
				                                 	UIManager.instance.UnlockInput();
											  	},
				                                 (hash) => { });
				
				return ;
			}
			
			// sellIndex becomes the first empty slot, so the monster is appended there even if a
			// later empty slot was the one selected.
			sellIndex = sellCount();
			sellMonster.Add(ListSelectItem.Status);
		}
		else
		{
			// sellMonster was built from the filled slots in order, so while the slots are packed
			// its index matches the slot index.
			sellMonster[sellIndex] = ListSelectItem.Status;
		}
		
		calcView_.calcPrice(sellMonster);
		
		if(sellMonster.Count > 0)
		{
			sellButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		else
		{
			sellButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		
		
		if (sellGroup_.slots_[sellIndex].MonsterItem.Status != null)
		{
			SummonMonsterScrollItem scrollItem = list_.getScrollItem(sellGroup_.slots_[sellIndex].MonsterItem.Status);
			if (scrollItem != null)
			{
				scrollItem.setOutSelect();
				scrollItem.CanDetailProtect = true;

				setCoopMarker(scrollItem);
			}
		}
		
		sellGroup_.slots_[sellIndex].MonsterItem.setMarker(null);
		sellGroup_.slots_[sellIndex].set(ListSelectItem, list_.ParamviewType);
		
		listMenuClose();
		list_.sortEnabled(true);
		
		sellGroup_.closeMenu();
		
		setSellMarker();
	}
	
	//このページ独自の処理
	private void removeAllItem()
	{
		// Clears every filled slot without shifting and releases each list item. The price is then
		// reset with an empty list and the sell button is disabled.
		soundPlayer_.sePlay("nt_sys_000");
		
		for(int i = 0;i < sellGroup_.slots_.Length;i++)
		{
			if(sellGroup_.slots_[i].MonsterItem.Status != null)
			{
				SummonMonsterScrollItem scrollItem = list_.getScrollItem(sellGroup_.slots_[i].MonsterItem.Status);
				if (scrollItem != null)
				{
					scrollItem.setOutSelect();
					scrollItem.CanDetailProtect = true;

					setCoopMarker(scrollItem);
				}
				
				sellGroup_.slots_[i].remove();
			}
		}
		
		listMenuClose();
		sellGroup_.closeMenu();
		
		List<summonMonsterStatus> sellMonster = new List<summonMonsterStatus>();
		
		calcView_.calcPrice(sellMonster);
		
		sellButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
	}

	//このページ独自の処理
	private void sellItem()
	{
		// メンテナンス中チェック
		MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
		// During monster maintenance the sale does not start, and closing the notice returns to
		// the home map.
		if (mainte.isMaintenannce (MainteAnnounce.MainteType.Monster)) {
			// メンテナンスの告知を出してマップビューへ戻す
			commonWindow.pushOneButtonWindow (msgTable_.getMessage ("WindowMsg_173_Title"), mainte.Message, msgTable_.getMessage ("SystemMsg_OK"), null, (hash0) => {
				toMap ();
			});
			return;
		}

		// With no filled slot there is nothing to sell, and no sound plays.
		if(sellCount() == 0)
		{
			return ;
		}
		
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		
		List<summonMonsterStatus> sellMonster = new List<summonMonsterStatus>();
		for (int i = 0;i < sellGroup_.slots_.Length;i ++)
		{
			if(sellGroup_.slots_[i].MonsterItem.Status == null)
			{
				continue;
			}
			
			sellMonster.Add(sellGroup_.slots_[i].MonsterItem.Status);
		}
		
		List<summonMonsterStatus> sellMonster_ = sellMonster;
		// Any monster with Rare of 3 or more switches the confirmation to the 066 message keys
		// instead of the 065 ones.
		bool isHighRare = sellMonster_.FindIndex((st) => st.Rare >= 3) >= 0;
		
		
		string title = isHighRare ? "WindowMsg_066_Title" : "WindowMsg_065_Title";
		string body1 = isHighRare ? "WindowMsg_066_Body" : "WindowMsg_065_Body";
		string body2 = isHighRare ? "WindowMsg_066_Body2" : "WindowMsg_065_Body2";
		
		commonWindow.pushUseResourceOrItemWindow(
			msgTable_.getMessage(title),
			msgTable_.getMessage(body1),
			msgTable_.getMessage(body2), 
			DataModel.MoneyType.Gold,
			calcView_.SellPrice,
			String.Empty,
			0,
			null,
			(hashTable) =>
			{
				// A null result, or any answer other than yes, leaves the slots unchanged.
				if(hashTable != null &&  commonWindow_ContentYesNo.isResultYes(hashTable))
				{
					// When willBeOverFlow reports an overflow, a second yes/no window appears, and
					// only yes goes on to sell.
					if(calcView_.willBeOverFlow())
					{
						//売却すると所持金があふれるので、出荷をやめる
						string overFlowTitle = msgTable_.getMessage("WindowMsg_070_Title");
						string overFlowMessage = msgTable_.getMessage("WindowMsg_070_Body2");
						
						commonWindow.pushYesNoWindow(
							overFlowTitle,
							overFlowMessage,
							null,
							(r) =>
							{
								if(  commonWindow_ContentYesNo.isResultYes(r))
								{
									monsterSell(sellMonster_);
								}
							},
							0.0f);
					}
					else
					{
						//普通に出荷
						monsterSell(sellMonster_);
					}
				}
			});
	}
	
	//このページ独自の処理
	private void monsterSell(List<summonMonsterStatus> sellMonster)
	{
		// Sends the ids of the slotted monsters to the server. The monster count and gold change
		// locally before the request is made. When the reply arrives, the sold monsters are
		// removed from the slots, the cache and the list, and the price and button are reset.
		ArrayList monsters = new ArrayList();
		
		for(int i = 0; i < sellMonster.Count;i++)
		{
			monsters.Add(sellMonster[i].Id);
		}
		
		//モンスターの数を予め減らしておく
		UserDataHolder.Own.Status.MonsterCount -= sellMonster.Count;
		// Gold is credited with the displayed SellPrice before the server replies; the resources
		// block in the reply can then overwrite it.
		UserDataHolder.Own.Status.WalletGold.Value += calcView_.SellPrice;
		
		WebApiCheck.Checkers.MonsterSellChecker checker = new WebApiCheck.Checkers.MonsterSellChecker();
		checker.load(monsters);
		
		// Input stays locked from here until the reply callback runs.
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(
			(sender) =>
			{
				WebApiClient client = (WebApiClient)sender;
				client.sellMonster(
					monsters,
					(result) =>
					{
						UIManager.instance.UnlockInput();

						// The raw result is passed to WebApiCheck.Root.check together with the
						// checker loaded from the same id list, before the reply is read.
						WebApiCheck.Root.check(result, checker);
						HashAccessor jsonData = new HashAccessor((Hashtable)result);		
						if(jsonData.hasKey("resources"))
						{
							HashAccessor itemmap = jsonData["resources"];
							foreach(string type in itemmap.Keys)
							{
								// Each key under resources is mapped to a money type by name, and
								// that wallet's value is replaced by the server's integer rather
								// than added to.
								UserStatus.Wallet userHave = UserDataHolder.Own.Status.getWallet(DataModel.MoneyType.getByName(type));
								userHave.Value = itemmap.getInt(type);
							}
						}

						commonWindow.pushOneButtonWindow(
							msgTable_.getMessage("WindowMsg_067_Title"),
							StringUtil.format(msgTable_.getMessage("WindowMsg_067_Body"), calcView_.SellPrice),
							msgTable_.getMessage("WindowMsg_OK"));
						
						summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
						// Slots 0 to count-1 are cleared because the sold monsters were collected
						// from the packed slots in that order.
						for(int i = 0;i < sellMonster.Count;i++)
						{
							sellGroup_.slots_[i].remove();
							
							cache.removeStatus(sellMonster[i].Id);
						}
						
						summonMonsterStatus[] removeMonster = sellMonster.ToArray();
						// The array keeps the statuses for list_.removeMonster, and the cleared
						// list then makes calcPrice show an empty sale.
						sellMonster.Clear();
						list_.removeMonster(true, removeMonster);
						
						calcView_.calcPrice(sellMonster);
						
						calcView_.PossessionText = list_.PossessionText;
						
						sellButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
					}
				);
			}
		);
	}
	
	private void toBack()
	{
		// Ignored unless this page is the forward scene and is not already being deleted, so
		// repeated back presses call onDelete at most once.
		if(!IsFowardScene || isDeleting)
		{
			return ;
		}
		onDelete();
	}
	
	private void toMap()
	{
		QuestSelectSceneChanger.toHome();
	}
	
	/// <summary>
	/// Frees the list and the slots. When reloadOwnMap_ was set, it waits one frame at a time until
	/// the player's map finishes loading in edit mode. It then pops the header layout and the
	/// back-key action pushed in onStart.
	/// </summary>
	protected override IEnumerator onClose()
	{
		list_.freeList();
		sellGroup_.freeSlots();
		
		if ( reloadOwnMap_ )
		{
			bool isFinish = false;
			PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
			loader.loadFromPlayer(UserDataHolder.Own.UserId, () => { isFinish = true; }, null, PoliticMap.MapMode.Edit);
			while (!isFinish)
			{
				yield return null;
			}
		}

		HudMain.Instance.popLayout();
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
	}

	/// <summary>
	/// Toggle state 0 is collect mode, and a missing toggle counts as menu mode.
	/// </summary>
	private bool IsCollectMode { get { return collectToggle_ != null && collectToggle_.StateNum == 0; } }

	/// <summary>
	/// Only a sell type greater than 0 in the monster table counts as sellable; 0 or a negative
	/// value makes the item masked.
	/// </summary>
	private bool canSell(string monsterId)
	{
		return monsterTable_.getSellType(monsterId) > 0;
	}

	/// <summary>
	/// Restores only the Coop marker; other unselectable types recorded in deckMonsters_ are not
	/// reapplied here. Called whenever an item leaves the sell selection or a move is cancelled.
	/// </summary>
	private void setCoopMarker(SummonMonsterScrollItem item)
	{
		if (deckMonsters_.ContainsKey(item.Status.Id) &&
		    deckMonsters_[item.Status.Id] == summonMonsterCache.UnSelectableType.Coop)
		{
			this.setDeckMarker(item, summonMonsterCache.UnSelectableType.Coop);
		}
	}
}
