/*
 * Runs the monster powerup screen: the player picks one base monster and fills the fablic slots
 * from a scrollable list, then the page sends either a powerup or a Gran powerup request and shows
 * the result scene. onStart waits one frame and calls setup, which builds the deckMonsters_ map
 * and the exclusion dictionaries and wires the buttons and list callbacks. List and slot taps and
 * drags all lead into changeBaseItem or changeFablicItem. These read the pending choice held in
 * ListSelectItem, fablicGroup_.SelectItem or selectStatus, fill or empty the slots, reapply the
 * markers and input masks on list items, recompute costs, and clear the pending choice. The decide
 * buttons lead through a confirmation window into an RPC whose response is passed to
 * toPowerUpResult, which either updates the list in place or leaves the page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using DataModel;
using WebApiCheck;
using WebApiCheck.Checkers;

/// <summary>
/// Uses groups_[0] as the single base slot group and groups_[1] as the fablic slot group, and
/// reuses the list, list menu and drag handling inherited from SummonMonsterListPage.
/// </summary>
public class SummonMonsterPowerup : SummonMonsterListPage
{
	[SerializeField]
	private GameObject bg_;
	[SerializeField]
	private SummonMonsterItemStatusView targetStatusView_;
	[SerializeField]
	private UIButton removeButton_;
	[SerializeField]
	private UIButton decideButton_;
	[SerializeField]
	private UIButton collectSameButton_;
	[SerializeField]
	private UIStateToggleBtn collectSelectButton_;
	[SerializeField]
	private SpriteText costText_;
	[SerializeField]
	private UIButton decideGranButton_;
	[SerializeField]
	private SpriteText granCostText_;

	/// <summary>
	/// These three are filled at the top of setup, so no other method may run before setup.
	/// </summary>
	private summonMonsterCache cache_;
	private MessageTableAccessor msgTable_;
	private SoundPlayer soundPlayer_;

	/// <summary>
	/// Pending status that changeFablicItem appends to the first empty slot and then clears; only
	/// addSameMonster sets it.
	/// </summary>
	private summonMonsterStatus selectStatus;
	/// <summary>
	/// Maps a monster id to the first deck or role it was found in while setup scans the sources in
	/// a fixed order. Ids in this map can never be fed and their list items stay disabled.
	/// </summary>
	private Dictionary<int, DeckType> deckMonsters_;
	/// <summary>
	/// Ids that cannot be picked. With no base it matches the cannot-power-up set, so these ids
	/// cannot become base. With a base set it holds the ids that cannot be fed, plus every id in
	/// dontSelectItem_.
	/// </summary>
	private Dictionary<int, summonMonsterStatus> dontSelectListItem_;
	/// <summary>
	/// Ids that cannot become base: cannot-power-up statuses plus every id in dontSelectItem_. It
	/// is used to mask the base slot and to pick the base menu button.
	/// </summary>
	private Dictionary<int, summonMonsterStatus> dontBaseSelectListItem_;
	/// <summary>
	/// Protected statuses seen in the list; these can be base but never fablic, so their list items
	/// are disabled only while a base is set.
	/// </summary>
	private Dictionary<int, summonMonsterStatus> protectListItems_;
	/// <summary>
	/// Holds ids per unselectable type; setup adds a key only when its id list is non-empty, so
	/// this dictionary holds at most the Increase and Tour keys.
	/// </summary>
	private Dictionary<summonMonsterCache.UnSelectableType, List<int>> dontSelectItem_;
	/// <summary>
	/// Monster ids taken from cache_.IncreaseList entries whose Monster is not negative.
	/// </summary>
	private List<int> increaseIds_;

	private SlotGroup baseGroup_;
	/// <summary>
	/// Item view of the only base slot; its Status being null is the test for "no base chosen"
	/// across the page.
	/// </summary>
	private SummonMonsterScrollItem baseItem_;
	private SlotGroup fablicGroup_;

	/// <summary>
	/// 終了時ポリティック情報リロードフラグ.
	/// </summary>
	private bool reloadOwnMap_;
	/// <summary>
	/// Key looked up in the hashtable passed to onStart; if present, its bool value is copied into
	/// reloadOwnMap_.
	/// </summary>
	public static readonly string reloadOwnMapKey_g = "reloadOwnMap";

#region SceneScriptCallBack

	/// <summary>
	/// Clears both cost texts and reads the reload flag before setup, so the first frame never
	/// shows stale costs. After setup it pushes the header layout and the Android back key action;
	/// onClose later pops both.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		costText_.Text = "0";
		granCostText_.Text = "0";

		if (initHash.ContainsKey(reloadOwnMapKey_g))
		{
			reloadOwnMap_ = (bool)initHash[reloadOwnMapKey_g];
		}

		bg_.SetActive(true);
		bg_.transform.localPosition = Vector3.back * 300;

		// Waits one frame so setup runs after the page's scene objects have started.
		yield return null;

		setup();

		bg_.transform.localPosition = Vector3.zero;

		HudMain.Instance.pushLayout("header", null);
		MessageTableAccessor msgTbl = MessageTableAccessor.Instance;
		HudMain.Instance.Generic.setupHeader(
			msgTbl.getMessage("HeaderMsg_021"),
			toBack,
			toMap,
			() => { HudMain.Instance.Generic.openHelpWindow("Html_Guide09"); }
		);

		// The returned id is kept so onClose can pop exactly this back key action.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		InsertEventUIManager IEUiMng = InsertEventUIManager.Instance;
		// Fires the insert event hooks registered under this name; the same call pattern is used
		// later for base set, fabric set and powerup start.
		IEUiMng.call("powerupSetup");

		// 強化モードチュートリアル
		if (!InsertEventParameter.Instance.isTutorialMode)
		{
			// チュートリアルではない
			StartCoroutine(OneTimeGuideManager.Instance.Open(OneTimeGuideManager.Type.MonsterPowerUpStep1));
		}
	}

	/// <summary>
	/// Builds every piece of state the rest of the page reads. It sets up the slot groups, builds
	/// deckMonsters_, wires the buttons, builds the exclusion dictionaries, applies them through
	/// sortCallBack and installs switchItemCallback_. Calling it again would throw, because the
	/// guild loop adds to deckMonsters_ without a presence check.
	/// </summary>
	public void setup()
	{
		msgTable_ = MessageTableAccessor.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		cache_ = ServiceLocator<summonMonsterCache>.Instance;

		deckMonsters_ = new Dictionary<int, DeckType>();

		baseGroup_ = groups_[0];
		// setSlot with the full slot count and null empties every slot; only downward drags are
		// accepted from the slots.
		baseGroup_.setSlot(baseGroup_.slots_.Length, null);
		baseGroup_.setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);
		baseItem_ = baseGroup_.slots_[0].MonsterItem;
		fablicGroup_ = groups_[1];
		fablicGroup_.setSlot(fablicGroup_.slots_.Length, null);
		fablicGroup_.setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);
		for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
		{
			// Fablic slot items cannot be protected from their detail view; list items in fablic
			// slots get the same flag set to false through setInSelect paths.
			fablicGroup_.slots_[i].MonsterItem.CanDetailProtect = false;
		}

		setupListPage(true, -1);
		// Runs after an item's detail view closes, where its protect flag may have changed. A
		// selected item is first deselected by re-tapping it, then protectListItems_ and the
		// item's input are brought in line with the new IsProtect value.
		list_.setFromDetailCallback((SummonMonsterScrollItem itemObject) => {
			if (itemObject == ListSelectItem)
			{
				tapListItem(itemObject, null);
			}

			if (!itemObject.Status.IsProtect && protectListItems_.ContainsKey(itemObject.Status.Id))
			{
				protectListItems_.Remove(itemObject.Status.Id);
				if (baseItem_.Status != null)
				{
					// Unprotecting re-enables the item only if nothing else blocks it: a deck,
					// being the base, or the don't-select set.
					if (deckMonsters_.ContainsKey(itemObject.Status.Id) || baseItem_.Status.Id == itemObject.Status.Id || dontSelectListItem_.ContainsKey(itemObject.Status.Id))
					{
						itemObject.setEnableInput(false, true, false);
					}
					else
					{
						itemObject.setEnableInput(true, true, false);
					}
				}
			}

			if (itemObject.Status.IsProtect && !protectListItems_.ContainsKey(itemObject.Status.Id))
			{
				protectListItems_.Add(itemObject.Status.Id, itemObject.Status);
				if (baseItem_.Status != null)
				{
					itemObject.setEnableInput(false, true, false);
				}
			}
		});

		// Index 0 maps to Guild1 and every later index to Guild2. This loop runs on an empty map;
		// every later source checks ContainsKey, so an id keeps the type of the first source that
		// lists it.
		List<GuildBattleDeckData> guildDecks = cache_.GuildDeckList;
		for (int i = 0; i < guildDecks.Count; ++i)
		{
			DeckType type = i == 0 ? DeckType.Guild1 : DeckType.Guild2;
			for (int j = 0; j < guildDecks[i].MonsterIds.Count; ++j)
			{
				int id = guildDecks[i].MonsterIds[j];
				// Negative ids are skipped here and in the tournament and coop decks.
				if (id >= 0)
				{
					deckMonsters_.Add(id, type);
				}
			}
		}

		List<GuildBattleDeckData> guildTournamentDecks = cache_.GuildTournamentDeckList;
		for (int i = 0; i < guildTournamentDecks.Count; i++)
		{
			DeckType type = i == 0 ? DeckType.Tournament1 : DeckType.Tournament2;
			for (int j = 0; j < guildTournamentDecks[i].MonsterIds.Count; j++)
			{
				int id = guildTournamentDecks[i].MonsterIds[j];
				if (id >= 0 && deckMonsters_.ContainsKey(id) == false)
				{
					deckMonsters_.Add(id, type);
				}
			}
		}

		// Defense, then guild and tournament reinforcements, normal decks, league decks, coop,
		// rental and legend follow; this order sets which marker a monster listed in several
		// places shows.
		List<int> defenseMons = cache_.getDefenseMonsterIds();
		foreach (int id in defenseMons)
		{
			if (!deckMonsters_.ContainsKey(id))
			{
				deckMonsters_.Add(id, DeckType.DefenseMonster);
			}
		}

		foreach (int id in cache_.GuildBattleReinforcements.Values)
		{
			if (!deckMonsters_.ContainsKey(id))
			{
				deckMonsters_.Add(id, DeckType.GuildReinforce);
			}
		}

		foreach (int id in cache_.GuildTournamentReinforcements.Values)
		{
			if (!deckMonsters_.ContainsKey(id))
			{
				deckMonsters_.Add(id, DeckType.TournamentReinforce);
			}
		}

		List<NormalDeckData> decks = cache_.DeckList;
		foreach (DeckData deck in decks)
		{
			// Normal and league decks hold statuses rather than ids, and null entries are skipped.
			List<summonMonsterStatus> statues = cache_.getDeckStatues(deck);
			for (int i = 0; i < statues.Count; ++i)
			{
				if (statues[i] != null)
				{
					int id = statues[i].Id;
					if (!deckMonsters_.ContainsKey(id))
					{
						deckMonsters_.Add(id, DeckType.Deck);
					}
				}
			}
		}

		List<LeagueBattleDeckData> leagueDecks = cache_.MiniRankingDeck;
		foreach (DeckData deck in leagueDecks)
		{
			List<summonMonsterStatus> statues = cache_.getDeckStatues(deck);
			for (int i = 0; i < statues.Count; ++i)
			{
				if (statues[i] != null)
				{
					int id = statues[i].Id;
					if (!deckMonsters_.ContainsKey(id))
					{
						deckMonsters_.Add(id, DeckType.MiniRanking);
					}
				}
			}
		}

		for (int i = 0; i < cache_.CoopDeckData.MonsterIds.Count; ++i)
		{
			if (cache_.CoopDeckData.MonsterIds[i] >= 0 && !deckMonsters_.ContainsKey(cache_.CoopDeckData.MonsterIds[i]))
			{
				deckMonsters_.Add(cache_.CoopDeckData.MonsterIds[i], DeckType.Coop);
			}
		}

		for( int i = 0; i < cache_.RentalMonsters.Count; ++i ) {
			// Unlike the other deck lists, rental ids must be above zero, so an id of 0 is skipped
			// here.
			if( cache_.RentalMonsters[i] > 0 && !deckMonsters_.ContainsKey( cache_.RentalMonsters[i] ) )
				deckMonsters_.Add( cache_.RentalMonsters[i], DeckType.Rental );
		}

		// Legend ids are read only when LegendMonsterCount is positive.
		if( cache_.LegendMonsterCount > 0 )
		{
			foreach (int id in cache_.LegendMonsterIds)
			{
				if (!deckMonsters_.ContainsKey(id))
				{
					deckMonsters_.Add(id, DeckType.Legend);
				}
			}
		}


		HudUtil.setButtonDelegate(removeButton_, "nt_sys_000", removeAllFablicItem);
		removeButton_.Text = msgTable_.getMessage("SystemMsg_AllFablicRemove");

		// Starts disabled; changeFablicItem enables it once at least one fablic slot is filled,
		// and removeAllFablicItem disables it again.
		decideButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		HudUtil.setButtonDelegate(decideButton_, "nt_sys_000", () => {
			// Ignores taps while another scene is in front or this page is being deleted. Outside
			// tutorial mode, monster maintenance shows a notice whose OK goes to the map instead
			// of the confirmation window.
			if (!IsFowardScene || isDeleting)
			{
				return;
			}
			MainteAnnounce m = MainteAnnounce.Instance;
			if (m.isMaintenannce(MainteAnnounce.MainteType.Monster) && !InsertEventParameter.Instance.isTutorialMode)
			{
				commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_173_Title")
					, m.Message
					, msgTable_.getMessage("SystemMsg_OK")
					, null
					, (Hashtable hash0) => { toMap(); }
					);
			}
			else
			{
				toConfirmation();
			}
		});
		decideButton_.Text = msgTable_.getMessage("SystemMsg_PowerUp");

		decideGranButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		// Same guard as the decide button, but it leads to the Gran confirmation.
		HudUtil.setButtonDelegate(decideGranButton_, "nt_sys_000", () => {
			if (!IsFowardScene || isDeleting)
			{
				return;
			}
			MainteAnnounce m = MainteAnnounce.Instance;
			if (m.isMaintenannce(MainteAnnounce.MainteType.Monster) && !InsertEventParameter.Instance.isTutorialMode)
			{
				commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_173_Title")
					, m.Message
					, msgTable_.getMessage("SystemMsg_OK")
					, null
					, (Hashtable hash0) => { toMap(); }
					);
			}
			else
			{
				toGranConfirmation();
			}
		});
		decideGranButton_.Text = msgTable_.getMessage("SystemMsg_PowerUpGran");
		// Scales the Gran button text to 0.8 for the "fr" language; getScale uses the current
		// transform for other languages.
		localizeTextScale.LangScale[] langScales = new localizeTextScale.LangScale[] {
			new localizeTextScale.LangScale("fr", 0.8f),
		};
		decideGranButton_.spriteText.transform.localScale = localizeTextScale.Instance.getScale(langScales, decideGranButton_.spriteText.transform);

		collectSelectButton_.Text = msgTable_.getMessage("SystemMsg_CollectingSelect");
		// When collect mode is toggled, only list items shown in a slot change their CanTap: on in
		// collect mode, so a second tap can remove them; off otherwise.
		collectSelectButton_.SetValueChangedDelegate((IUIObject obj) => {
			for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
			{
				if (fablicGroup_.slots_[i].MonsterItem.Status != null)
				{
					SummonMonsterScrollItem item = list_.getScrollItem(fablicGroup_.slots_[i].MonsterItem.Status);
					if (item != null)
					{
						item.CanTap = IsCollectMode;
					}
				}
			}
			if (baseItem_.Status != null)
			{
				SummonMonsterScrollItem item = list_.getScrollItem(baseGroup_.slots_[0].MonsterItem.Status);
				if (item != null)
				{
					item.CanTap = IsCollectMode;
				}
			}
		});
		collectSameButton_.Text = msgTable_.getMessage("SystemMsg_SameCharaSelect");
		HudUtil.setButtonDelegate(collectSameButton_, "nt_sys_000", addSameMons);

		// Fits both button labels to their widths; the 24 is passed through to localizeTextScale
		// as given.
		localizeTextScale.Instance.scalingTextToButton(collectSelectButton_.width, collectSelectButton_.spriteText, 24);
		localizeTextScale.Instance.scalingTextToButton(collectSameButton_, 24);

		targetStatusView_.setStatus(null);

		dontBaseSelectListItem_ = new Dictionary<int, summonMonsterStatus>();
		// Replaces the empty dictionary from the line above with the set of statuses cantPowerUp
		// rejects.
		dontBaseSelectListItem_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => { return cantPowerUp(st); });

		// Copied rather than shared, because later code replaces or clears dontSelectListItem_
		// while dontBaseSelectListItem_ must keep its own contents.
		dontSelectListItem_ = new Dictionary<int, summonMonsterStatus>(dontBaseSelectListItem_);

		protectListItems_ = new Dictionary<int, summonMonsterStatus>();

		dontSelectItem_ = new Dictionary<summonMonsterCache.UnSelectableType, List<int>>();

		// IncreaseListMax is only the starting capacity; the Increase key is added only if at
		// least one entry has a Monster id of 0 or more.
		increaseIds_ = new List<int>(cache_.IncreaseListMax);
		for (int i=0, iLength=cache_.IncreaseList.Length; i < iLength; ++i )
		{
			summonMonsterCache.IncreaseData data = cache_.IncreaseList[i];
			if (data.Monster >= 0)
			{
				increaseIds_.Add(data.Monster);
			}
		}
		if (increaseIds_.Count > 0)
		{
			dontSelectItem_.Add( summonMonsterCache.UnSelectableType.Increase, increaseIds_ );
		}

		List<int> tourLockMonsterIds = cache_.getTourLockdMemberList();
		if (tourLockMonsterIds.Count > 0)
		{
			dontSelectItem_.Add(summonMonsterCache.UnSelectableType.Tour, tourLockMonsterIds);
		}

		// Merges every unselectable id into both exclusion dictionaries and marks its list item;
		// ids without a cached status are skipped.
		foreach (KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> item in dontSelectItem_)
		{
			foreach (int id in item.Value)
			{
				summonMonsterStatus status = cache_.getMonsterStatus(id);
				if (status != null)
				{
					if (!dontBaseSelectListItem_.ContainsKey(status.Id))
					{
						dontBaseSelectListItem_.Add(status.Id, status);
					}
					if (!dontSelectListItem_.ContainsKey(status.Id))
					{
						dontSelectListItem_.Add(status.Id, status);
					}
					SummonMonsterScrollItem itemScroll = list_.getScrollItem(status);
					if (itemScroll != null)
					{
						itemScroll.setUnselectable(item.Key);
					}
				}
			}
		}

		// Applies the new dictionaries to the visible list items and closes all menus.
		sortCallBack();

		// Tap-out on an open menu replays a tap on the item that opened it, and a repeated tap on
		// the same item closes that menu.
		listMenu_.TapOutClosedCallback = ()=>{tapListItem(ListSelectItem, null);};
		baseGroup_.SlotMenu.TapOutClosedCallback = ()=>{tapGroupItem( 0, baseGroup_.SelectItem, null);};
		fablicGroup_.SlotMenu.TapOutClosedCallback = ()=>{tapGroupItem( 1, fablicGroup_.SelectItem, null);};

		// Called for each scroll container when its items are bound. It rebuilds every item's
		// CanTap, input, deck marker and slot marker from page state, so a rebound item never
		// keeps another monster's flags.
		Action<IUIListObject, int> callback = (IUIListObject obj, int id) => {
			SummonMonsterScrollContainer container = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();

			for (int i = 0; i < container.ScrollItems.Count; ++i)
			{
				SummonMonsterScrollItem item = container.ScrollItems[i];
				item.CanTap = true;

				bool isDeckCantPowerUp = cantPowerUp(item.Status);
				if (baseItem_.Status != null)
				{
					if (item.Status.IsProtect)
					{
						item.setEnableInput(false, true, false);
					}

					// At max level a feeding item stays enabled only if canIncrease accepts it
					// with the base. For example, a 50/50 base leaves only items canIncrease
					// passes.
					if (baseItem_.Status.Level == baseItem_.Status.MaxLevel && !SummonMonsterPowerupPredictionView.canIncrease(baseItem_.Status, item.Status))
					{
						item.setEnableInput(false, true, false);
					}

					item.CanDetailProtect = true;
					if (deckMonsters_.ContainsKey(item.Status.Id))
					{
						setDeckMarker(item, item.Status.Id);
						item.CanDetailProtect = false;
					}
					for (int j = 0; j < fablicGroup_.slots_.Length; ++j)
					{
						if (fablicGroup_.slots_[j].MonsterItem.Status != null && fablicGroup_.slots_[j].MonsterItem.Status.Id == item.Status.Id)
						{
							item.setInSelect(j);
							item.CanDetailProtect = false;
							item.CanTap = IsCollectMode;
							break;
						}
					}
					// The base item gets the base marker and, like slotted items, is tappable only
					// in collect mode.
					if (baseItem_.Status.Id == item.Status.Id)
					{
						item.setInBase();
						item.CanTap = IsCollectMode;
					}
				}
				else if( isDeckCantPowerUp )
				{
					item.setEnableInput(false, true, false);
				}

				// An unselectable type always wins: the item shows that type and cannot be tapped,
				// even when it is also the base or in a slot.
				foreach (KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> cantSelect in dontSelectItem_)
				{
					if (cantSelect.Value.Contains(item.Status.Id))
					{
						item.setUnselectable(cantSelect.Key);
						item.CanTap = false;
						break;
					}
				}
			}
		};
		list_.switchItemCallback_ = callback;
	}

#endregion

	/// <summary>
	/// Puts a list item's marker and input back to what page state implies after a temporary
	/// selection marker. With no base, only the don't-select test applies. With a base, the item
	/// gets the base, deck or no marker, is disabled if protected or not selectable, and gets its
	/// unselectable type if it has one.
	/// </summary>
	void setPrevMarker(SummonMonsterScrollItem item)
	{
		if (baseItem_.Status == null)
		{
			if (dontSelectListItem_.ContainsKey(item.Status.Id))
			{
				item.setEnableInput(false, true, false);
			}
			item.setMarker(null, -1, -1);
			return;
		}

		if (baseItem_.Status.Id == item.Status.Id)
		{
			item.setInBase();
			item.CanTap = IsCollectMode;
		}
		else if (deckMonsters_.ContainsKey(item.Status.Id))
		{
			setDeckMarker(item, item.Status.Id);
		}
		else
		{
			item.setMarker(null, -1, -1);
		}

		if (protectListItems_.ContainsKey(item.Status.Id) || dontSelectListItem_.ContainsKey(item.Status.Id))
		{
			item.setEnableInput(false, true, false);
		}

		foreach (KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> cantSelect in dontSelectItem_)
		{
			if (cantSelect.Value.Contains(item.Status.Id))
			{
				item.setUnselectable(cantSelect.Key);
			}
		}
	}

	/// <summary>
	/// When the list page moves, any list selection is dropped. An open slot menu gets its button
	/// rebuilt, because that button depends on ListSelectItem.
	/// </summary>
	protected override void pageMove()
	{
		if (ListSelectItem != null)
		{
			setPrevMarker(ListSelectItem);
			listMenu_.close();
			ListSelectItem = null;
			list_.sortEnabled(true);
			if (baseGroup_.SlotMenu.IsOpen)
			{
				setBaseMenuButton();
			}
			if (fablicGroup_.SlotMenu.IsOpen)
			{
				setFablicMenuButton();
			}
		}
	}

	/// <summary>
	/// Re-enables the items of the old don't-select set first and disables the items of the new set
	/// last, so items dropped from the set are freed. Protected items get the same enable, rebuild,
	/// disable treatment when a base is set.
	/// </summary>
	protected override void sortCallBack()
	{
		setSelectedListListItem(true);
		if (baseItem_.Status != null)
		{
			changeMaskProtected(true);
			protectListItems_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => { return st.IsProtect; });
			changeMaskProtected(false);

			// Recomputes the feed limits: at max level every status that canIncrease rejects is
			// excluded; below max level nothing is excluded by level.
			if (baseItem_.Status.Level == baseItem_.Status.MaxLevel)
			{
				dontSelectListItem_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => { return !SummonMonsterPowerupPredictionView.canIncrease(baseItem_.Status, st); });
			}
			else
			{
				dontSelectListItem_.Clear();
			}
			dontBaseSelectListItem_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => { return cantPowerUp(st); });
			setDeckMarker();
			List<SummonMonsterScrollItem> items = list_.getScrollItem((summonMonsterStatus s) => { return true; });
			foreach (SummonMonsterScrollItem item in items)
			{
				item.CanDetailProtect = true;
			}
			for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
			{
				summonMonsterStatus status = fablicGroup_.slots_[i].MonsterItem.Status;
				if (status != null)
				{
					SummonMonsterScrollItem item = list_.getScrollItem(fablicGroup_.slots_[i].MonsterItem.Status);
					if (item != null)
					{
						item.CanDetailProtect = true;
					}
				}
			}
			// After sorting, each fablic slot is relinked to the list item now showing its status,
			// and that item is marked with its slot index.
			for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
			{
				summonMonsterStatus status = fablicGroup_.slots_[i].MonsterItem.Status;
				if (status != null)
				{
					SummonMonsterScrollItem item = list_.getScrollItem(status);
					fablicGroup_.slots_[i].ListItem = item;
					if (item != null)
					{
						item.setInSelect(i);
						item.CanDetailProtect = false;
						item.CanTap = IsCollectMode;
					}
				}
			}
			// The base slot is relinked the same way; the base list item stays tappable only in
			// collect mode.
			baseGroup_.slots_[0].ListItem = list_.getScrollItem(baseGroup_.slots_[0].MonsterItem.Status);
			if (baseGroup_.slots_[0].ListItem != null)
			{
				baseGroup_.slots_[0].ListItem.setInBase();
				baseGroup_.slots_[0].ListItem.CanTap = IsCollectMode;
			}
		}
		else
		{
			// With no base, don't-select falls back to a copy of the cannot-be-base set and every
			// protected status is recorded.
			dontBaseSelectListItem_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => { return cantPowerUp(st); });
			dontSelectListItem_ = new Dictionary<int, summonMonsterStatus>(dontBaseSelectListItem_);

			protectListItems_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => { return st.IsProtect; });
		}

		baseGroup_.slots_[0].MonsterItem.setParameterView(list_.ParamviewType);
		foreach (SummonMonsterScrollItemSlot slot in fablicGroup_.slots_)
		{
			slot.MonsterItem.setParameterView(list_.ParamviewType);
		}

		// Unselectable ids are merged again because the dictionaries above were rebuilt from the
		// list alone.
		foreach (KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> cantSelect in dontSelectItem_)
		{
			foreach (int id in cantSelect.Value)
			{
				summonMonsterStatus status = cache_.getMonsterStatus(id);
				if (status != null)
				{
					if (!dontBaseSelectListItem_.ContainsKey(status.Id))
					{
						dontBaseSelectListItem_.Add(status.Id, status);
					}
					if (!dontSelectListItem_.ContainsKey(status.Id))
					{
						dontSelectListItem_.Add(status.Id, status);
					}
					SummonMonsterScrollItem item = list_.getScrollItem(status);
					if (item != null)
					{
						item.setUnselectable(cantSelect.Key);
					}
				}
			}
		}
		setSelectedListListItem(false);
		allMenuClose();
	}

	/// <summary>
	/// Does nothing for an empty item or in tutorial mode. Tapping the selected item again closes
	/// the menu. In collect mode the tap assigns directly: it sets the base, clears the base, or
	/// adds to or removes from the fablic slots. Otherwise it opens the list menu so a slot menu
	/// button can use the item.
	/// </summary>
	protected override void tapListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		if (item == null || item.Status == null)
		{
			return;
		}

		InsertEventParameter iep = InsertEventParameter.Instance;
		if (iep.isTutorialMode) {
			return;
		}

		if (ListSelectItem != null)
		{
			ListSelectItem.setMarker(null, -1, -1);
			// The previous item's marker is rebuilt from page state before the new tap is handled.
			setPrevMarker(ListSelectItem);
			if (ListSelectItem == item)
			{
				listMenu_.close();
				list_.sortEnabled(true);
				ListSelectItem = null;

				soundPlayer_.sePlay("nt_sys_001");

				if (baseGroup_.SlotMenu.IsOpen)
				{
					setBaseMenuButton();
				}
				else if (fablicGroup_.SlotMenu.IsOpen)
				{
					setFablicMenuButton();
				}
				return;
			}
		}
		
		if (IsCollectMode)
		{
			listMenu_.close();
			if (baseGroup_.SlotMenu.IsOpen)
			{
				baseGroup_.closeMenu();
			}
			else if (fablicGroup_.SlotMenu.IsOpen)
			{
				fablicGroup_.closeMenu();
			}

			if (baseItem_.Status == null)
			{
				// With no base, a status in don't-select (which then means it cannot be base) is
				// ignored.
				if (dontSelectListItem_.ContainsKey(item.Status.Id))
				{
					return;
				}
				ListSelectItem = item;
				baseGroup_.SelectItem = baseGroup_.slots_[0].MonsterItem;
				changeBaseItem();
			}
			else
			{
				// Tapping the current base goes to the swap branch of changeBaseItem, which
				// empties every fablic slot and the base, then sets a new base only if
				// ListSelectItem still holds an item that can power up.
				if (baseItem_.Status.Id == item.Status.Id)
				{
					baseGroup_.SelectItem = baseGroup_.slots_[0].MonsterItem;
					changeBaseItem();
				}
				else
				{
					// Deck, protected and don't-select monsters are never fed.
					if (deckMonsters_.ContainsKey(item.Status.Id) || item.Status.IsProtect || dontSelectListItem_.ContainsKey(item.Status.Id))
					{
						return;
					}
					// A negative index means the status is not in a slot yet, so it is appended at
					// the first empty slot unless all slots are full. Otherwise ListSelectItem is
					// left null so changeFablicItem removes it from its slot.
					int index = fablicGroup_.slotsIndex(item.Status);
					if (index < 0)
					{
						int count = fablicCount();
						if (count == fablicGroup_.slots_.Length)
						{
							return;
						}
						ListSelectItem = item;
						fablicGroup_.SelectItem = fablicGroup_.slots_[count].MonsterItem;
						changeFablicItem();
					}
					else
					{
						ListSelectItem = null;
						fablicGroup_.SelectItem = fablicGroup_.slots_[index].MonsterItem;
						changeFablicItem();
					}
				}
			}
			soundPlayer_.sePlay("nt_sys_000");
		}
		else
		{
			// Non-collect mode: the tapped item gets the selection marker, sorting is paused while
			// the menu is open, and the menu itself has no button.
			item.setMarker(string.Empty, -1, -1);
			listMenu_.open(item, item.Status);
			listMenu_.setButton(false, string.Empty, null);
			list_.sortEnabled(false);
			ListSelectItem = item;

			if (baseGroup_.SlotMenu.IsOpen)
			{
				setBaseMenuButton();
			}
			else if (fablicGroup_.SlotMenu.IsOpen)
			{
				setFablicMenuButton();
			}

			soundPlayer_.sePlay("nt_sys_000");
		}
	}

	/// <summary>
	/// Outside tutorial mode, an item whose local z is below zero does not start a drag. Masks mark
	/// where the item may not be dropped: the base slot if it cannot be base, and the fablic slots
	/// if there is no base or the item cannot be fed.
	/// </summary>
	protected override void dragStartListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		bool isTuto = InsertEventParameter.Instance.isTutorialMode;
		if (item.transform.localPosition.z < 0 && !isTuto)
		{
			return;
		}

		allMenuClose();
		dragStart(item);

		dropListMaskObj_.SetActive(true);
		if (dontBaseSelectListItem_.ContainsKey(item.Status.Id))
		{
			baseGroup_.setMask(true);
		}
		if (baseItem_.Status == null)
		{
			fablicGroup_.setMask(true);
		}
		else
		{
			if (item.Status.IsProtect || deckMonsters_.ContainsKey(item.Status.Id) || dontSelectListItem_.ContainsKey(item.Status.Id))
			{
				fablicGroup_.setMask(true);
			}
		}
	}

	/// <summary>
	/// Only an item whose local z is negative goes on to be dropped; otherwise the drag is undone
	/// by restoring its marker.
	/// </summary>
	protected override void droppedListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		if (item.transform.localPosition.z >= 0)
		{
			setPrevMarker(item);
			return;
		}
		dropped(item);
		deactiveAllMask();

		// ドロップ音
		soundPlayer_.sePlay("nt_sys_000");

		SummonMonsterScrollItem dItem = null;
		if (dropObject != null)
		{
			dItem = dropObject.GetComponent<SummonMonsterScrollItem>();
		}

		// A drop onto nothing, onto a non-item object or onto itself restores the marker and
		// changes nothing.
		if (dItem == null || dItem == item)
		{
			setPrevMarker(item);
			return;
		}

		ListSelectItem = item;
		// A drop onto the base slot sets or swaps the base. A drop onto a filled fablic slot
		// replaces that slot's item, because isInFablic matches the slot's status by reference.
		if (dItem == baseItem_)
		{
			changeBaseItem();
		}
		else if (isInFablic(dItem.Status))
		{
			fablicGroup_.SelectItem = dItem;
			changeFablicItem();
		}
		else
		{
			setPrevMarker(item);
			return;
		}
	}

	/// <summary>
	/// groupIndex 0 is the base group and any other value the fablic group. A tap on the already
	/// selected slot closes its menu. In collect mode a tap on a filled fablic slot removes it
	/// directly; otherwise a slot menu opens whose button depends on the current list selection.
	/// </summary>
	protected override void tapGroupItem( int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		if (item == null)
		{
			return;
		}

		InsertEventParameter iep = InsertEventParameter.Instance;
		if (iep.isTutorialMode) {
			return;
		}

		if (groupIndex == 0)
		{
			if (item == baseGroup_.SelectItem)
			{
				soundPlayer_.sePlay("nt_sys_001");
				baseGroup_.closeMenu();
				return;
			}
			if (fablicGroup_.SlotMenu.IsOpen)
			{
				fablicGroup_.closeMenu();
			}

			item.setMarker(string.Empty, -1, -1);
			baseGroup_.SlotMenu.open(item, item.Status);

			baseGroup_.SelectItem = item;
			setBaseMenuButton();
		}
		else
		{
			if (baseGroup_.SlotMenu.IsOpen)
			{
				baseGroup_.closeMenu();
			}
			if (fablicGroup_.SelectItem != null)
			{
				fablicGroup_.SelectItem.setMarker(null, -1, -1);
				if (fablicGroup_.SelectItem == item)
				{
					soundPlayer_.sePlay("nt_sys_001");
					fablicGroup_.closeMenu();
					return;
				}
			}
			
			if (IsCollectMode)
			{
				fablicGroup_.closeMenu();
				if (item.Status != null)
				{
					soundPlayer_.sePlay("nt_sys_001");
					fablicGroup_.SelectItem = item;
					changeFablicItem();
				}
				return;
			}
			else
			{
				item.setMarker(string.Empty, -1, -1);
				fablicGroup_.SelectItem = item;
				fablicGroup_.SlotMenu.open(item, item.Status);
				setFablicMenuButton();
			}
		}
		// Reached only when a menu was opened; the early returns above play their own sound.
		soundPlayer_.sePlay("nt_sys_000");
	}

	protected override void dragStartGroupItem( int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		// Both groups are masked because a slot item can only be dropped back onto list items.
		allMenuClose();
		dragStart(item);
		fablicGroup_.setMask(true);
		baseGroup_.setMask(true);
	}

	/// <summary>
	/// A slot item is dragged onto a list item. For the base slot, an empty, ineligible or same-id
	/// target clears everything; any other target becomes the new base. For a fablic slot, an
	/// ineligible target or one already used as base or fablic empties the slot; any other target
	/// replaces its contents.
	/// </summary>
	protected override void droppedGroupItem( int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		// ドロップ音
		soundPlayer_.sePlay("nt_sys_000");

		dropped(item);
		deactiveAllMask();
		SummonMonsterScrollItem dItem = null;
		if( dropObject != null )
		{
			dItem = dropObject.GetComponent<SummonMonsterScrollItem>();
		}

		if (groupIndex == 0)
		{
			// Dropping the base anywhere but on a valid new base removes the fablics together with
			// it, since fablics are kept only while a base exists.
			if (dItem == null || dontBaseSelectListItem_.ContainsKey(dItem.Status.Id)|| dItem.Status.Id==item.Status.Id)
			{
				removeAllFablicItem();
				removeBaseItem();
				return;
			}
			else
			{
				ListSelectItem = dItem;
				changeBaseItem();
			}
		}
		else
		{
			fablicGroup_.SelectItem = item;
			// ListSelectItem is still null here because dragStartGroupItem closed all menus, so
			// changeFablicItem takes its removal branch and empties the dragged slot.
			if (dItem == null || dontSelectListItem_.ContainsKey(dItem.Status.Id) || protectListItems_.ContainsKey(dItem.Status.Id) || deckMonsters_.ContainsKey(dItem.Status.Id))
			{
				changeFablicItem();
			}
			else
			{
				if (dItem.Status.Id == baseGroup_.slots_[0].MonsterItem.Status.Id || dItem == baseItem_ || fablicGroup_.slotsIndex(dItem) >= 0 || isInFablic(dItem.Status))
				{
					changeFablicItem();
				}
				else
				{
					// A valid list item becomes the pending choice and replaces the dragged slot's
					// status.
					ListSelectItem = dItem;
					changeFablicItem();
					fablicGroup_.SelectItem = null;
				}
			}
		}
	}
	
#region private_function

	/// <summary>
	/// Shows which deck or role keeps the monster from being fed. Guild and tournament decks pass
	/// two numbers, as in (1, 1) for Guild1 and (1, 3) for Tournament1; the other types pass -1 for
	/// both.
	/// </summary>
	private void setDeckMarker(SummonMonsterScrollItem item, int id)
	{
		switch (deckMonsters_[id])
		{
		case DeckType.Guild1:
			item.setMarker("deckSelecting", 1, 1);
			break;
		case DeckType.Guild2:
			item.setMarker("deckSelecting", 2, 2);
			break;
		case DeckType.GuildReinforce:
		case DeckType.TournamentReinforce:
			item.setMarker("rein", -1, -1);
			break;
		case DeckType.Tournament1:
			item.setMarker("deckSelecting", 1, 3);
			break;
		case DeckType.Tournament2:
			item.setMarker("deckSelecting", 2, 4);
			break;
		case DeckType.MiniRanking:
			item.setMarker("league", -1, -1);
			break;
		case DeckType.Deck:
			item.setMarker("deckSelecting", -1, -1);
			break;
		case DeckType.Coop:
			item.setMarker("coop", -1, -1);
			break;
		case DeckType.Rental:
			item.setMarker("rentalSelect", -1, -1);
			break;
		case DeckType.DefenseMonster:
			item.setMarker("Defense", -1, -1);
			break;
		default:
			break;
		}
		// Every deck monster ends disabled, including Legend and any type with no case above,
		// which keep their current marker.
		item.setEnableInput(false, true, false);
	}

	/// <summary>
	/// The base is skipped so it keeps the base marker set by setInBase even when it also sits in a
	/// deck.
	/// </summary>
	private void setDeckMarker()
	{
		foreach (int id in deckMonsters_.Keys)
		{
			if (baseItem_.Status != null && baseItem_.Status.Id == id)
			{
				continue;
			}
			SummonMonsterScrollItem item = list_.getScrollItem(id);
			if (item != null)
			{
				setDeckMarker(item, id);
			}
		}
	}
	/// <summary>
	/// Reapplies the slot index marker to list items whose status sits in a fablic slot.
	/// </summary>
	private void setFablicMarker()
	{
		for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
		{
			if (fablicGroup_.slots_[i].MonsterItem.Status != null)
			{
				SummonMonsterScrollItem item = list_.getScrollItem(fablicGroup_.slots_[i].MonsterItem.Status);
				if (item != null)
				{
					item.setInSelect(i);
					item.CanDetailProtect = false;
					item.CanTap = IsCollectMode;
				}
			}
		}
	}

	/// <summary>
	/// Passing true enables and false disables the list items of every don't-select status;
	/// statuses with no scroll item in the list are skipped.
	/// </summary>
	private void setSelectedListListItem(bool enable)
	{
		foreach (var item in dontSelectListItem_)
		{
			SummonMonsterScrollItem scrollItem = list_.getScrollItem(item.Value);
			if (scrollItem != null)
			{
				scrollItem.setEnableInput(enable, true, false);
			}
		}
	}

	/// <summary>
	/// Same as setSelectedListListItem, but over the protected statuses.
	/// </summary>
	private void changeMaskProtected(bool enable)
	{
		foreach (var item in protectListItems_)
		{
			SummonMonsterScrollItem scrollItem = list_.getScrollItem(item.Value);
			if (scrollItem != null)
			{
				scrollItem.setEnableInput(enable, true, false);
			}
		}
	}

	/// <summary>
	/// Returns true as soon as any fablic slot holds a status.
	/// </summary>
	private bool oneOrMoreFablic()
	{
		for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
		{
			if (fablicGroup_.slots_[i].MonsterItem.Status != null)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the index of the first empty slot, which is also the filled count because slots are
	/// kept packed from index 0. For example, with 5 slots and slots 0 and 1 filled it returns 2;
	/// with all 5 filled it returns 5.
	/// </summary>
	private int fablicCount()
	{
		for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
		{
			if (fablicGroup_.slots_[i].MonsterItem.Status == null)
			{
				return i;
			}
		}
		return fablicGroup_.slots_.Length;
	}

	/// <summary>
	/// Compares statuses by reference, so a status object equal in value but not the same instance
	/// is not found.
	/// </summary>
	private bool isInFablic(summonMonsterStatus st)
	{
		for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
		{
			if (st == fablicGroup_.slots_[i].MonsterItem.Status)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// With no base, the button is "Set" only if the list selection can be base. With a base, it is
	/// "Change" for a valid selection and "Remove" otherwise; both go through changeBaseItem.
	/// </summary>
	private void setBaseMenuButton()
	{
		if (baseGroup_.slots_[0].MonsterItem.Status == null)
		{
			if (ListSelectItem == null || dontBaseSelectListItem_.ContainsKey(ListSelectItem.Status.Id))
			{
				baseGroup_.SlotMenu.setButton(false, string.Empty, null);
			}
			else
			{
				baseGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Set"), changeBaseItem);
			}
		}
		else
		{
			if (ListSelectItem == null || dontBaseSelectListItem_.ContainsKey(ListSelectItem.Status.Id))
			{
				baseGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Remove"), changeBaseItem);
			}
			else
			{
				baseGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Change"), changeBaseItem);
			}
		}
	}

	/// <summary>
	/// Needs fablicGroup_.SelectItem to be set. With no base there is no button. If the list
	/// selection cannot be fed, a filled slot offers "Remove". Otherwise the button is "Set" for an
	/// empty slot or "Change" for a filled one.
	/// </summary>
	private void setFablicMenuButton()
	{
		if (baseGroup_.slots_[0].MonsterItem.Status == null)
		{
			fablicGroup_.SlotMenu.setButton(false, string.Empty, null);
			return;
		}

		if (ListSelectItem == null || dontSelectListItem_.ContainsKey(ListSelectItem.Status.Id) || deckMonsters_.ContainsKey(ListSelectItem.Status.Id) || ListSelectItem.Status.IsProtect)
		{
			if (fablicGroup_.SelectItem.Status == null)
			{
				fablicGroup_.SlotMenu.setButton(false, string.Empty, null);
			}
			else
			{
				// Remove drops any list selection first, so changeFablicItem sees ListSelectItem
				// as null and takes its removal branch.
				fablicGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Remove"), () => {
					if (ListSelectItem != null)
					{
						listMenu_.close();
						setPrevMarker(ListSelectItem);
						ListSelectItem = null;
					}
					changeFablicItem();
				});
			}
		}
		else
		{
			if (fablicGroup_.SelectItem.Status == null)
			{
				fablicGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Set"), changeFablicItem);
			}
			else
			{
				fablicGroup_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Change"), changeFablicItem);
			}
		}
	}

	/// <summary>
	/// With no base, it needs ListSelectItem to be set and moves it into the base slot. With a
	/// base, it swaps: the fablics and the old base are cleared, and the same function runs again
	/// once with the saved item if that item can power up. For example, base A with B selected ends
	/// with B as base and no fablics.
	/// </summary>
	private void changeBaseItem()
	{
		if (baseItem_.Status == null)
		{
			baseGroup_.slots_[0].set(ListSelectItem, list_.ParamviewType);
			ListSelectItem.setInBase();
			ListSelectItem.CanTap = IsCollectMode;

			// The cannot-be-base set is re-enabled first, because those items may be valid fablics
			// now that a base exists.
			dontSelectListItem_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => { return cantPowerUp(st); });

			setSelectedListListItem(true);

			setDeckMarker();
			// For example, a base at 60/60 excludes every status that canIncrease rejects; a base
			// at 10/60 excludes none by level.
			if (baseItem_.Status.Level == baseItem_.Status.MaxLevel)
			{
				dontSelectListItem_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => { return !SummonMonsterPowerupPredictionView.canIncrease(baseItem_.Status, st); });
			}
			else
			{
				dontSelectListItem_.Clear();
			}
			setDontSelect();

			// Protected items are disabled now, because with a base chosen the only remaining use
			// of a list item is as a fablic.
			changeMaskProtected(false);

			setSelectedListListItem(false);

			// SE再生
			InsertEventUIManager iem = InsertEventUIManager.Instance;
			iem.call("powerupSetBase");
		}
		else
		{
			SummonMonsterScrollItem item = ListSelectItem;
			removeAllFablicItem();
			removeBaseItem();
			ListSelectItem = item;
			if (ListSelectItem != null && !cantPowerUp(ListSelectItem.Status))
			{
				changeBaseItem();
			}
		}
		// Every exit clears the pending choice, refreshes the status view and the Gran cost, and
		// closes all menus.
		ListSelectItem = null;
		targetStatusView_.setStatus(baseItem_.Status);
		allMenuClose();
		setGranCost();
	}

	/// <summary>
	/// Takes one of three branches. A pending selectStatus is appended at the first empty slot. A
	/// null ListSelectItem removes fablicGroup_.SelectItem's slot and shifts later slots down.
	/// Otherwise ListSelectItem goes into the selected slot, or is appended when no filled slot is
	/// selected. It then recomputes the cost and clears every pending choice.
	/// </summary>
	private void changeFablicItem()
	{
		if (selectStatus != null)
		{
			int index = fablicCount();
			fablicGroup_.slots_[index].set(selectStatus, list_.ParamviewType, true);
			SummonMonsterScrollItem item = list_.getScrollItem(selectStatus);
			if (item != null)
			{
				item.setInSelect(index);
				item.CanDetailProtect = false;
				item.CanTap = IsCollectMode;
			}

			// SE再生
			InsertEventUIManager iem = InsertEventUIManager.Instance;
			iem.call("powerupSetFabric");
		}
		else if (ListSelectItem == null)
		{
			// Needs SelectItem to belong to a fablic slot; slotsIndex gives its position.
			int index = fablicGroup_.slotsIndex(fablicGroup_.SelectItem);
			SummonMonsterScrollItemSlot slot = fablicGroup_.slots_[index];
			if (slot != null)
			{
				SummonMonsterScrollItem item = list_.getScrollItem(slot.MonsterItem.Status);
				if (item != null)
				{
					item.setOutSelect();
					item.CanDetailProtect = true;
				}
				slot.remove();
			}

			// Copies each next slot down, stopping after copying from an empty slot, and empties
			// the last slot if it is reached. For example, [A,B,C,_,_] with B removed becomes
			// [A,C,_,_,_]: slot 1 takes C, then slot 2 takes the empty slot 3 and the loop stops.
			for (int i = index; i < fablicGroup_.slots_.Length; ++i)
			{
				if (i == fablicGroup_.slots_.Length - 1)
				{
					fablicGroup_.slots_[i].remove();
				}
				else
				{
					fablicGroup_.slots_[i].set(fablicGroup_.slots_[i + 1], list_.ParamviewType);
					if (fablicGroup_.slots_[i + 1].MonsterItem.Status == null)
					{
						break;
					}
				}
			}

			// Slot indices moved, so markers are reapplied to every slotted list item.
			setFablicMarker();
		}
		else
		{
			if (fablicGroup_.SelectItem == null || fablicGroup_.SelectItem.Status == null)
			{
				int index = fablicCount();
				fablicGroup_.slots_[index].set(ListSelectItem, list_.ParamviewType);
				ListSelectItem.setInSelect(index);
				ListSelectItem.CanDetailProtect = false;
				ListSelectItem.CanTap = IsCollectMode;

				// SE再生
				InsertEventUIManager iem = InsertEventUIManager.Instance;
				iem.call("powerupSetFabric");
			}
			else
			{
				// Replacing: the old status's list item is freed and becomes protectable again
				// before the new status takes the slot.
				int index = fablicGroup_.slotsIndex(fablicGroup_.SelectItem);
				SummonMonsterScrollItem item = list_.getScrollItem(fablicGroup_.slots_[index].MonsterItem.Status);
				if (item != null)
				{
					item.CanDetailProtect = true;
					item.setOutSelect();
				}
				fablicGroup_.slots_[index].set(ListSelectItem.Status, list_.ParamviewType, true);
				ListSelectItem.setInSelect(index);
				ListSelectItem.CanDetailProtect = false;
				ListSelectItem.CanTap = IsCollectMode;
			}
		}

		if (fablicCount() == 0)
		{
			decideButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			costText_.Color = Color.white;
			costText_.Text = "0";
		}
		else
		{
			decideButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			// For example, a cost of 1500 with 1000 mana is shown in red, but the decide button
			// stays enabled.
			int cost = SummonMonsterPowerupPredictionView.calcCost(baseItem_.Status, FablicStatuses);
			if (cost > UserDataHolder.Own.Status.getWallet(MoneyType.Mana).Value)
			{
				costText_.Color = Color.red;
			}
			else
			{
				costText_.Color = Color.white;
			}
			costText_.Text = StringUtil.ToSeparatorString(cost);
		}

		if (fablicGroup_.SelectItem != null)
		{
			fablicGroup_.SelectItem.setMarker(null, -1, -1);
			fablicGroup_.SelectItem = null;
		}

		ListSelectItem = null;
		selectStatus = null;
		allMenuClose();
		setGranCost();
	}

	/// <summary>
	/// Empties every fablic slot and frees its list item. It also disables the decide button,
	/// resets the cost to "0" and refreshes the Gran cost, which may now become usable.
	/// </summary>
	private void removeAllFablicItem()
	{
		for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
		{
			if (fablicGroup_.slots_[i].MonsterItem.Status != null)
			{
				SummonMonsterScrollItem item = list_.getScrollItem(fablicGroup_.slots_[i].MonsterItem.Status);
				if (item != null)
				{
					item.setOutSelect();
					item.CanDetailProtect = true;
				}
				fablicGroup_.slots_[i].remove();
			}
		}
		fablicGroup_.SelectItem = null;
		if (ListSelectItem != null)
		{
			setPrevMarker(ListSelectItem);
		}
		ListSelectItem = null;
		decideButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		costText_.Color = Color.white;
		costText_.Text = "0";
		allMenuClose();
		setGranCost();
	}

	/// <summary>
	/// Needs a base to be set, because the loop reads baseItem_.Status.Id. After the slot is
	/// cleared, don't-select is rebuilt as the cannot-be-base set and protected items are
	/// re-enabled, since they can be base again.
	/// </summary>
	private void removeBaseItem()
	{
		foreach (int id in deckMonsters_.Keys)
		{
			if (id != baseItem_.Status.Id)
			{
				SummonMonsterScrollItem item = list_.getScrollItem(id);
				if (item != null)
				{
					item.setOutSelect();
				}
			}
		}

		baseItem_.setMarker(null, -1, -1);
		if (baseGroup_.slots_[0].MonsterItem.Status != null)
		{
			SummonMonsterScrollItem item = list_.getScrollItem(baseGroup_.slots_[0].MonsterItem.Status);
			if (item != null)
			{
				item.setOutSelect();
			}
		}
		baseGroup_.slots_[0].remove();
 
		// Enable old set, rebuild, disable new set, the same order used in sortCallBack.
		setSelectedListListItem(true);

		dontSelectListItem_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => { return cantPowerUp(st); });
		setDontSelect();

		changeMaskProtected(true);

		setSelectedListListItem(false);

		targetStatusView_.setStatus(null);

		if (ListSelectItem != null)
		{
			setPrevMarker(ListSelectItem);
		}
		allMenuClose();
		if (baseGroup_.SelectItem != null)
		{
			baseGroup_.SelectItem.setMarker(null, -1, -1);
			baseGroup_.SelectItem = null;
		}
		// Gran powerup needs a base, so it is turned off here directly instead of through
		// setGranCost.
		granCostText_.Text = "0";
		decideGranButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
	}

	/// <summary>
	/// Coroutine that shows a one-time guide outside tutorial mode, then fills the remaining slots
	/// with matching materials of the base. It walks the base's unit material ids in table order
	/// and skips any material whose Rare is above the base's. It takes statuses with that
	/// MonsterId, zero Exp and zero IncreaseUnit that are not already used, protected, in a deck or
	/// unselectable.
	/// </summary>
	private IEnumerator addSameMonster()
	{
		if (!InsertEventParameter.Instance.isTutorialMode)
		{
			yield return StartCoroutine(OneTimeGuideManager.Instance.Open(OneTimeGuideManager.Type.MonsterPowerUpStep3));
		}
		
		// For example, 5 slots with 2 filled gives restCount 3; if the first material returns 2
		// statuses, the next material may add at most 1 more.
		int restCount = fablicGroup_.slots_.Length - fablicCount();

		if (restCount == 0)
		{
			yield break;
		}

		allMenuClose();

		MonsterTableAccessor monsTable = MonsterTableAccessor.Instance;
		ParameterTable.Array unitMaterialIds = monsTable.getUnitMaterials(baseItem_.Status.MonsterId);
		List<summonMonsterStatus> addStatuses = new List<summonMonsterStatus>();
		int index = 0;

		// The snapshot is taken before anything is added; one material id never returns the same
		// status twice, so no status is added twice.
		List<summonMonsterStatus> fablicStatuses = FablicStatuses;

		while (restCount > 0 && index < unitMaterialIds.Count)
		{
			string materialId = unitMaterialIds[index].ToString();
			if (baseItem_.Status.Rare < monsTable.getRare(materialId))
			{
				index++;
				continue;
			}

			List<summonMonsterStatus> statuses = list_.getMonsterStatuses(st => {
				if (!canSelect(st))
				{
					return false;
				}
				return st.MonsterId == materialId && st.Exp == 0 && !fablicStatuses.Contains(st) && st.Id != baseItem_.Status.Id &&
					!st.IsProtect && !deckMonsters_.ContainsKey(st.Id) && st.IncreaseUnit == 0;
			}, restCount);
			if (statuses.Count > 0)
			{
				addStatuses.AddRange(statuses);
			}

			restCount -= statuses.Count;

			index++;
		}

		// Each status goes through changeFablicItem's selectStatus branch, which appends it and
		// updates the cost.
		for (int i = 0; i < addStatuses.Count; ++i)
		{
			selectStatus = addStatuses[i];
			changeFablicItem();
		}
	}

	/// <summary>
	/// Without a base there are no materials to look up, so the button does nothing.
	/// </summary>
	private void addSameMons()
	{
		if (baseItem_.Status == null)
		{
			return;
		}

		soundPlayer_.sePlay("nt_sys_000");
		StartCoroutine(addSameMonster());
	}

	/// <summary>
	/// Returns false if the id appears under any unselectable type.
	/// </summary>
	private bool canSelect(summonMonsterStatus st)
	{
		foreach (KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> cantSelect in dontSelectItem_)
		{
			if (cantSelect.Value.Contains(st.Id))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Adds unselectable ids only to dontSelectListItem_ and marks their list items;
	/// dontBaseSelectListItem_ keeps them from setup and sortCallBack.
	/// </summary>
	private void setDontSelect()
	{
		foreach (KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> cantSelect in dontSelectItem_)
		{
			foreach (int id in cantSelect.Value)
			{
				summonMonsterStatus status = cache_.getMonsterStatus(id);
				if (status == null)
				{
					continue;
				}
				if (!dontSelectListItem_.ContainsKey(status.Id))
				{
					dontSelectListItem_.Add(status.Id, status);
				}
				SummonMonsterScrollItem item = list_.getScrollItem(status);
				if (item != null)
				{
					item.setUnselectable(cantSelect.Key);
				}
			}
		}
	}

	private void deactiveAllMask()
	{
		baseGroup_.setMask(false);
		fablicGroup_.setMask(false);
		dropListMaskObj_.SetActive(false);
	}

	/// <summary>
	/// Clears the list selection, restoring its marker, and the fablic slot selection, removes any
	/// marker from the base item, re-enables sorting and closes all three menus.
	/// </summary>
	private void allMenuClose()
	{
		if (ListSelectItem != null)
		{
			setPrevMarker(ListSelectItem);
			ListSelectItem = null;
		}
		if (fablicGroup_.SelectItem != null)
		{
			fablicGroup_.SelectItem.setMarker(null, -1, -1);
			fablicGroup_.SelectItem = null;
		}
		baseItem_.setMarker(null, -1, -1);
		listMenu_.close();
		list_.sortEnabled(true);
		baseGroup_.SlotMenu.close();
		fablicGroup_.SlotMenu.close();
	}

	/// <summary>
	/// Opens the confirmation scene over this page with the base, the current fablics and the slot
	/// count. Its result must contain the cost key for powerup to run; a null result or one without
	/// that key does nothing.
	/// </summary>
	private void toConfirmation()
	{
		soundPlayer_.sePlay("nt_sys_000");

		Hashtable table = new Hashtable()
		{
			{ SummonMonsterPowerupPredictionView.baseStatusKey_g,   baseGroup_.slots_[0].MonsterItem.Status },
			{ SummonMonsterPowerupPredictionView.fablicsKey_g,      FablicStatuses },
			{ SummonMonsterPowerupPredictionView.maxCountKey_g,     fablicGroup_.slots_.Length }
		};
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterPowerupConfirmation"),
			table,
			null,
			(Hashtable hashTable) =>
			{
				if (hashTable == null)
				{
					return;
				}
				if (hashTable.Contains(SummonMonsterPowerupPredictionView.costKey_g))
				{
					powerup((int)hashTable[SummonMonsterPowerupPredictionView.costKey_g]);
				}
			}
		);
		// SE再生
		InsertEventUIManager iem = InsertEventUIManager.Instance;
		iem.call(decideButton_.gameObject.name);
	}

	/// <summary>
	/// Checks monster maintenance again, since time may have passed in the confirmation window; the
	/// notice blocks multi-touch until OK is pressed. Otherwise it sends the fablic ids and
	/// tutorial flag (1 or -1) through the sequential RPC queue and hands the response to
	/// toPowerUpResult.
	/// </summary>
	private void powerup(int cost)
	{
		if (MainteAnnounce.Instance.isMaintenannce(MainteAnnounce.MainteType.Monster) &&
			!InsertEventParameter.Instance.isTutorialMode)
		{
			HudMain.MultiTouchEnable = false;
			commonWindow.pushOneButtonWindow(MessageTableAccessor.Instance.getMessage("WindowMsg_173_Title")
				, MainteAnnounce.Instance.Message
				, MessageTableAccessor.Instance.getMessage("WindowMsg_OK")
				, null
				, (Hashtable hashTable) =>
				{
					HudMain.MultiTouchEnable = true;
				}
				);
		}
		else
		{
			// ウィンドウが完全に閉じる前にローディングを開始すると
			// ローディング画面が無くなった直後に前画面が見えるので、ロックのタイミングをずらしている
			UIManager.instance.LockInput();

			ArrayList fablicArray = new ArrayList();
			for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
			{
				if (fablicGroup_.slots_[i].MonsterItem.Status != null)
				{
					fablicArray.Add(fablicGroup_.slots_[i].MonsterItem.Status.Id);
				}
			}

			// 所持マナ(計算上表示)
			UserDataHolder.Own.Status.WalletMana.Value -= cost;

			// The checker gets the same fablic id list as the request, and Root.check later tests
			// the response against it.
			MonsterPowerupChecker checker = new MonsterPowerupChecker();
			checker.load(fablicArray);

			int isTutorial = InsertEventParameter.Instance.isTutorialMode ? 1 : -1;
			ServiceLocator<RpcQueue>.Instance.sequential(sender =>
			{
				WebApiClient client = (WebApiClient)sender;
				client.powerUpMonster(baseItem_.Status.Id, fablicArray, isTutorial, (object res) =>
				{
					// Input is unlocked before the null check, so a null response leaves the page
					// usable with nothing changed.
					UIManager.instance.UnlockInput();

					if (res == null)
					{
						return;
					}

					Root.check(res, checker);

					HashAccessor data = new HashAccessor((Hashtable)res);

					string result = data.getString("exp_result");
					Hashtable newMonster = data.getHash("result_monster");
					Hashtable useFablics = data.getHash("used_ids");
					// Wallet values from the response overwrite the locally lowered mana, once per
					// money type named in resources.
					if (data.hasKey("resources"))
					{
						HashAccessor resources = data["resources"];
						foreach (string key in resources.Keys)
						{
							UserStatus.Wallet money = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(key));
							money.Value = resources.getInt(key);
						}
					}

					List<int> fablics = new List<int>();
					foreach (DictionaryEntry ent in useFablics)
					{
						// Used ids come back as doubles in the hashtable and are cast to int.
						fablics.Add((int)(double)ent.Value);
					}

					// defense 登録で追加されるかもしれないのでここで処理する
					cache_.updateDefenseMonster(data);

					toPowerUpResult(new summonMonsterStatus(newMonster), fablics, result);
				});
			});
			// SE再生
			InsertEventUIManager iem = InsertEventUIManager.Instance;
			iem.call("powerupStart");
		}
	}

	/// <summary>
	/// Snapshots the fablic statuses, then pushes the effect scene. If the effect returns
	/// continue=true, the list is updated in place; otherwise the page is closed, or replaced by
	/// the character top menu when it is the only scene on the stack.
	/// </summary>
	private void toPowerUpResult(summonMonsterStatus newStatus, List<int> useFablics, string result)
	{
		Hashtable table = new Hashtable()
		{
			{ "baseStatus", baseItem_.Status },
			{ "newStatus", newStatus },
			{ "fablic", useFablics },
			{ "result", result },
		};

		List<summonMonsterStatus> fablicStatuses = new List<summonMonsterStatus>();
		for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
		{
			if (fablicGroup_.slots_[i].MonsterItem.Status != null)
			{
				fablicStatuses.Add(fablicGroup_.slots_[i].MonsterItem.Status);
			}
		}
		list_.setRepositionOnEnable(false);
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(
		SceneResources.load<GameObject>("globalAssets.unity3d", "summonPowerupEffect"),
			table,
			null,
			(Hashtable hashTable) =>
			{
				HudMain.Instance.popLayout(null);
				if (hashTable != null && hashTable.Contains("continue") && (bool)hashTable["continue"])
				{
					list_.setRepositionOnEnable(true);
					ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
					panel.onEnable(ConnectingPanel.PanelType.Loading);

					// The list entry for the old base is replaced with the new status. A new
					// status that can no longer power up leaves the base slot; otherwise the new
					// status takes the base slot.
					list_.replaceMonsterStatus(baseItem_.Status, newStatus);

					if (cantPowerUp(newStatus))
					{
						removeBaseItem();
						targetStatusView_.setStatus(null);
					}
					else
					{
						SummonMonsterScrollItem item = list_.getScrollItem(baseGroup_.slots_[0].MonsterItem.Status);
						if (item != null)
						{
							item.setInBase();
							item.CanTap = IsCollectMode;
						}
						baseGroup_.slots_[0].set(newStatus, list_.ParamviewType, true);
						targetStatusView_.setStatus(newStatus);
					}
					setGranCost();

					if (fablicStatuses.Count > 0)
					{
						// The statuses are copied before removeAllFablicItem empties the slots, so
						// they can still be removed from the list.
						summonMonsterStatus[] removeArray = fablicStatuses.ToArray();
						removeAllFablicItem();
						list_.removeMonster(true, removeArray); // 餌が削除されても、画面は再構成しない
					}

					// The Gran path has no fablics to remove, so it re-sorts to refresh every
					// marker and mask for the new base.
					if (result == "gran")
					{
						sortCallBack();
					}

					panel.onDisable();
				}
				else
				{
					if (ServiceLocator<SceneManager>.Instance.SceneStackCount > 1)
					{
						onDelete(null);
					}
					else
					{
						GameObject top = SceneResources.load<GameObject>("globalAssets.unity3d", "charaTopMenu");
						removeAllScenes();
						ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
							top,
							null,
							null,
							(Hashtable ha) =>
							{
								HudMain hud = HudMain.Instance;
								hud.CallbackHolder.DefaultSceneEndCallback();
								hud.Politic.setPoliticHudLayout();
							}
							);
					}
				}
			}
		);
	}

	/// <summary>
	/// Frees the list and both slot groups. If reloadOwnMap_ is set, it waits frame by frame until
	/// the player's map load callback fires, then pops the layout and back key action pushed in
	/// onStart.
	/// </summary>
	protected override IEnumerator onClose()
	{
		list_.freeList();
		baseGroup_.freeSlots();
		fablicGroup_.freeSlots();

		if (reloadOwnMap_)
		{
			bool isFinish = false;

			PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
			loader.loadFromPlayer(UserDataHolder.Own.UserId, () => 
			{
				isFinish = true;
			});

			while (!isFinish)
			{
				yield return null;
			}
		}

		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		base.onClose();
	}

	/// <summary>
	/// Same foreground and deleting guard as the decide buttons.
	/// </summary>
	private void toBack()
	{
		if (!IsFowardScene || isDeleting)
		{
			return;
		}
		onDelete(null);
	}

	private void toMap()
	{
		QuestSelectSceneChanger.toHome();
	}

	/// <summary>
	/// True when Rare is 5, or when both level and unit are at their maximum. For example, level
	/// 50/50 with unit 3/3 gives true, but 50/50 with unit 2/3 gives false.
	/// </summary>
	private bool cantPowerUp(summonMonsterStatus st)
	{
		bool isGod = st.Rare == 5;
		return isGod || (st.MaxLevel == st.Level && st.Unit == st.MaxUnit);
	}

#endregion

	/// <summary>
	/// コレクトモード判定.
	/// </summary>
	/// <returns>コレクトモード判定</returns>
	private bool IsCollectMode
	{
		get
		{
			// A missing toggle counts as not in collect mode.
			return collectSelectButton_ != null && collectSelectButton_.StateNum == 0;
		}
	}

	/// <summary>
	/// 餌ステータスリストの取得.
	/// </summary>
	/// <returns>餌ステータスリスト</returns>
	private List<summonMonsterStatus> FablicStatuses
	{
		get
		{
			// Builds a new list on each read, in slot order, skipping empty slots.
			List<summonMonsterStatus> fablic = new List<summonMonsterStatus>();
			for (int i = 0; i < fablicGroup_.slots_.Length; ++i)
			{
				if (fablicGroup_.slots_[i].MonsterItem.Status != null)
				{
					fablic.Add(fablicGroup_.slots_[i].MonsterItem.Status);
				}
			}
			return fablic;
		}
	}

	/// <summary>
	/// グランコストを計算して表示する.
	/// </summary>
	private void setGranCost()
	{
		// Gran needs a base below max level and no fablics. For example, a base at 20/40 with one
		// fablic chosen shows a cost of 0 and a disabled button.
		bool canUseGran = baseItem_.Status != null && baseItem_.Status.Level != baseItem_.Status.MaxLevel;
		canUseGran &= fablicCount() == 0;
		int granCost = 0;

		// チュートリアルの場合、ボタンを灰色にし、押せなくする
		if (!InsertEventParameter.Instance.isTutorialMode && canUseGran)
		{
			decideGranButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		else
		{
			decideGranButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}

		if (canUseGran)
		{
			granCost = SummonMonsterPowerupPredictionView.calcGranCost(baseItem_.Status);
		}

		// The cost is still shown in tutorial mode; only the button is held disabled there.
		if (granCost > UserDataHolder.Own.Status.getWallet(MoneyType.Gran).Value)
		{
			granCostText_.Color = Color.red;
		}
		else
		{
			granCostText_.Color = Color.white;
		}
		granCostText_.Text = StringUtil.ToSeparatorString(granCost);
	}

	/// <summary>
	/// グランウィンドウを開く.
	/// </summary>
	private void toGranConfirmation()
	{
		// グラン保存有無を確認
		if (!UserDataHolder.Own.Status.isSaveGran())
		{
			// If isSaveGran is false, an information window is shown and nothing else happens.
			commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_428_Title"),
				msgTable_.getMessage("WindowMsg_428_Body"),
				msgTable_.getMessage("WindowMsg_OK"));
			return;
		}

		soundPlayer_.sePlay("nt_sys_000");
		int cost = SummonMonsterPowerupPredictionView.calcGranCost(baseItem_.Status);
		// Shortfall in Gran. For example, a cost of 300 with 200 held gives 100: the price is
		// shown red, and after Yes the buy flow for 100 must complete before powerupForGran runs.
		int emptyCost = cost - UserDataHolder.Own.Status.WalletGran.Value;
		commonWindow.pushUseResourceOrItemWindow(msgTable_.getMessage("WindowMsg_427_Title"),
			msgTable_.getMessage("WindowMsg_427_Body"),
			null,
			MoneyType.Gran, cost, string.Empty, -1,
			(GameObject prefabObj) => 
			{
				if (emptyCost > 0)
				{
					commonWindow_ContentUseGemOrItem gemItem = (commonWindow_ContentUseGemOrItem)prefabObj.GetComponent<commonWindow>().ContentsBase;
					gemItem.setPriceColor(Color.red);
				}
			},
			(Hashtable hashTable) =>
			{
				if (commonWindow_ContentYesNo.isResultYes(hashTable))
				{
					if (emptyCost > 0)
					{
						StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(MoneyType.Gran, emptyCost, true, (bool complete) =>
						 {
							 if (complete)
							 {
								 powerupForGran(cost);
							 }
						 }));
					}
					else
					{
						powerupForGran(cost);
					}
				}
			}
		);
	}

	/// <summary>
	/// グラン使用強化パワーアップ.
	/// </summary>
	/// <param name="cost">コスト</param>
	private void powerupForGran(int cost)
	{
		// Same maintenance recheck as powerup. Fablic slots are emptied before the request because
		// Gran powerup takes only the base id.
		if (MainteAnnounce.Instance.isMaintenannce(MainteAnnounce.MainteType.Monster) &&
			!InsertEventParameter.Instance.isTutorialMode)
		{
			HudMain.MultiTouchEnable = false;
			commonWindow.pushOneButtonWindow(MessageTableAccessor.Instance.getMessage("WindowMsg_173_Title")
				, MainteAnnounce.Instance.Message
				, MessageTableAccessor.Instance.getMessage("WindowMsg_OK")
				, null
				, (hashTable) =>
				{
					HudMain.MultiTouchEnable = true;
				}
				);
		}
		else
		{
			// ウィンドウが完全に閉じる前にローディングを開始すると
			// ローディング画面が無くなった直後に前画面が見えるので、ロックのタイミングをずらしている
			UIManager.instance.LockInput();
			removeAllFablicItem();
			ServiceLocator<RpcQueue>.Instance.sequential(sender =>
			{
				WebApiClient client = (WebApiClient)sender;
				client.powerupMonsterGran(baseItem_.Status.Id, (object res) =>
				{
					UIManager.instance.UnlockInput();

					if (res == null)
					{
						return;
					}
					HashAccessor data = new HashAccessor((Hashtable)res);
					Hashtable newMonster = data.getHash("result_monster");
					// Only the Gran wallet is updated from the response resources.
					UserDataHolder.Own.Status.WalletGran.Value = data["resources"].getInt(MoneyType.Gran.Name);

					// defense 登録で追加されるかもしれないのでここで処理する
					cache_.updateDefenseMonster(data);

					// Passes null fablics and the result "gran", which makes toPowerUpResult
					// re-sort after updating the base.
					toPowerUpResult(new summonMonsterStatus(newMonster), null, "gran");
				});
			});
		}
	}

#region enum

	/// <summary>
	/// setup assigns every value except Increase and Tour; those restrictions are kept in
	/// dontSelectItem_ under UnSelectableType keys. Legend is assigned but has no marker case in
	/// setDeckMarker.
	/// </summary>
	public enum DeckType
	{
		Guild1,
		Guild2,
		GuildReinforce,
		Deck,
		MiniRanking,
		Coop,
		Increase,
		Rental,
		Legend,
		Tour,
		Tournament1,
		Tournament2,
		TournamentReinforce,
		DefenseMonster,
	}

#endregion
}
