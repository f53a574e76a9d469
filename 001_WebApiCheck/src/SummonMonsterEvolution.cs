/// <summary>
/// Runs the monster evolution screen: the player picks one owned monster as the base, sees the mana
/// cost and material items for its next form, and confirms on a separate scene. setup() builds the
/// list, greys out monsters that cannot evolve, and tags monsters locked in guild, tournament,
/// ranking, increase, tour or defense use, keeping this lock map in deckMonsters_ for later
/// redraws. Tap and drag handlers move a list item into the single base slot or out of it; each
/// change calls setMaterialView, which fills the material slots and the state of the decide button.
/// onDecide opens the confirmation scene, and if it returns a go-ahead, evolution() deducts mana
/// and items locally, sends the request, applies the server's wallet values and replaces this scene
/// with the evolution effect.
/// </summary>
public class SummonMonsterEvolution : SummonMonsterListPage
{

	protected override System.Collections.IEnumerator onStart(System.Collections.Hashtable initHash)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		bg_.SetActive(true);
		// The background is pushed 300 units along -z for the first frame, then restored once
		// setup() has run; evolution() pushes it back the same way.
		bg_.transform.localPosition = UnityEngine.Vector3.back * 300f;
		yield return null;
		setup();
		bg_.transform.localPosition = UnityEngine.Vector3.zero;
		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(msgTable.getMessage("HeaderMsg_027"),
				delegate {
					toBack();
				},
				delegate {
					toMap();
				},
				delegate {
					HudMain.Instance.Generic.openHelpWindow("Html_Guide10");
				});
		// The returned id is kept so onClose can pop this exact action.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		HudUtil.setButtonDelegate(decideBtn_, "nt_sys_000", delegate {
			MainteAnnounce announce = Singleton<MainteAnnounce>.Instance;
			// The maintenance block applies only outside tutorial mode; during maintenance the
			// window's button leads to the map instead of the confirmation.
			if(announce.isMaintenannce(MainteAnnounce.MainteType.Monster) && !Singleton<InsertEventParameter>.Instance.isTutorialMode) {
				commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_173_Title"),
						announce.Message, msgTable.getMessage("SystemMsg_OK"), null,
						delegate(System.Collections.Hashtable hash0) {
							toMap();
						});
			}
			else {
				onDecide();
			}
		},false);
		decideBtn_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Evolution");

		InsertEventUIManager IEUiMng = Singleton<InsertEventUIManager>.Instance;
		// The insert-event manager is notified of named steps (this one, "evolutionSetTarget", the
		// decide button's name and "evolutionStart") so guided events can react as the flow
		// advances.
		IEUiMng.call("evolutionSetup");
		decideBtn_.Text = msgTable.getMessage("SystemMsg_Evolution");

		if(!Singleton<InsertEventParameter>.Instance.isTutorialMode)
		{
			StartCoroutine(
				Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.MonsterTransformation));
		}

		// Only German gets an explicit scale entry (0.5); other languages get whatever getScale
		// returns for an unmatched language.
		localizeTextScale.LangScale[] enterLangl = {
				new localizeTextScale.LangScale("de".ToString(),0.5f)};
		attentionText_.transform.localScale = localizeTextScale.Instance.getScale(enterLangl, attentionText_.transform);
	}

	public void setup()
	{
		cache_ = ServiceLocator<summonMonsterCache>.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		deckMonsters_ = new System.Collections.Generic.Dictionary<int, summonMonsterCache.UnSelectableType>();
		guildDeckMonsters_ = new System.Collections.Generic.Dictionary<int, int>();
		// The first slot group holds the single evolution base; baseItem_ is its first slot.
		baseGroup_ = groups_[0];
		baseGroup_.setSlot(baseGroup_.slots_.Length, null, -1);
		baseGroup_.setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);
		baseItem_ = baseGroup_.slots_[0];

		setupListPage(true);

		// Items whose monster cannot evolve stay visible but take no input.
		var cantEvoItemList = list_.getScrollItem(delegate(summonMonsterStatus st) {
			return cantEvolution(st);
		});
		foreach(var item in cantEvoItemList)
		{
			if(item != null)
			{
				item.setEnableInput(false, true, true);
			}
		}

		// Guild party members are recorded in both maps; guildDeckMonsters_ stores the deck index
		// so the marker can show which guild party holds the monster.
		var guildDeckList = cache_.GuildDeckList;
		for(int i=0; i<guildDeckList.Count; i++)
		{
			for(int j=0; j<guildDeckList[i].MonsterIds.Count; j++)
			{
				int id = guildDeckList[i].MonsterIds[j];
				if(id < 0)
				{
					continue;
				}
				deckMonsters_.Add(id, summonMonsterCache.UnSelectableType.GuildParty);
				guildDeckMonsters_.Add(id, i);
			}
		}

		var guildTournamentDeckList = cache_.GuildTournamentDeckList;
		for(int i=0; i<guildTournamentDeckList.Count; ++i)
		{
			for(int j=0; j<guildTournamentDeckList[i].MonsterIds.Count; ++j)
			{
				int id = guildTournamentDeckList[i].MonsterIds[j];
				// Tournament decks are stored as index i + 2, which gives them different marker
				// colours from guild decks in createGuildDeckParamHash. Ids already locked by an
				// earlier source are skipped, so the first source in this order decides the lock
				// type shown.
				if(id < 0 || deckMonsters_.ContainsKey(id)) continue;
				deckMonsters_.Add(id, summonMonsterCache.UnSelectableType.GuildTournamentParty);
				guildDeckMonsters_.Add(id, i + 2);
			}
		}

		if(cache_.GuildDefenseMonsterId >= 0 && !deckMonsters_.ContainsKey(cache_.GuildDefenseMonsterId))
		{
			deckMonsters_.Add(cache_.GuildDefenseMonsterId, summonMonsterCache.UnSelectableType.DefenseMonster);
		}
		// Reinforcement maps are read by value only; their keys are not used here.
		foreach(int id in cache_.GuildBattleReinforcements.Values)
		{
			if(!deckMonsters_.ContainsKey(id))
			{
				deckMonsters_.Add(id, summonMonsterCache.UnSelectableType.GuildReinforcement);
			}
		}

		if(cache_.GuildTournamentDefenseMonsterId >= 0 && !deckMonsters_.ContainsKey(cache_.GuildTournamentDefenseMonsterId))
		{
			deckMonsters_.Add(cache_.GuildTournamentDefenseMonsterId, summonMonsterCache.UnSelectableType.DefenseMonster);
		}
		foreach(int id in cache_.GuildTournamentReinforcements.Values)
		{
			if(!deckMonsters_.ContainsKey(id))
			{
				deckMonsters_.Add(id, summonMonsterCache.UnSelectableType.GuildTournamentReinforcement);
			}
		}


		var miniRankingDeckList = cache_.MiniRankingDeck;
		for(int i=0; i<miniRankingDeckList.Count; i++)
		{
			for(int j=0; j<miniRankingDeckList[i].MonsterIds.Count; j++)
			{
				int id = miniRankingDeckList[i].MonsterIds[j];
				if(id < 0)
				{
					continue;
				}
				if(!deckMonsters_.ContainsKey(id))
				{
					deckMonsters_.Add(id, summonMonsterCache.UnSelectableType.MiniRanking);
				}
			}
		}

		for(int i=0; i<cache_.IncreaseList.Length; i++)
		{

			summonMonsterCache.IncreaseData data = cache_.IncreaseList[i];
			if(data.Monster >= 0 && !deckMonsters_.ContainsKey(data.Monster))
			{
				deckMonsters_.Add(data.Monster, summonMonsterCache.UnSelectableType.Increase);
			}
		}

		System.Collections.Generic.List<int> tourLockdMemberList = cache_.getTourLockdMemberList();
		int tourMonsterCount = tourLockdMemberList.Count;
		if(0 < tourMonsterCount)
		{
			for(int i = 0 ; i < tourMonsterCount ; ++i)
			{
				if(deckMonsters_.ContainsKey(tourLockdMemberList[i])) continue;
				deckMonsters_.Add(tourLockdMemberList[i], summonMonsterCache.UnSelectableType.Tour);
			}
		}
		
		int defenseMonsterId = cache_.DefenseMonsterId;
		// Unlike the guild defense ids above, this check is > 0, so an id of 0 is not locked.
		if(defenseMonsterId > 0 && !deckMonsters_.ContainsKey(defenseMonsterId))
		{
			deckMonsters_.Add(defenseMonsterId, summonMonsterCache.UnSelectableType.DefenseMonster);
		}

		// Items not currently built in the scroll list return null and are skipped; the
		// switchItemCallback_ set below marks them when they are created.
		foreach(var keyValue in deckMonsters_)
		{
			var item = list_.getScrollItem(keyValue.Key);
			if(item == null) continue;
			if(guildDeckMonsters_.ContainsKey(keyValue.Key))
			{
				setDeckMarker(item, keyValue.Value, guildDeckMonsters_[keyValue.Key]);
			}
			else
			{
				setDeckMarker(item, keyValue.Value);
			}
		}

		var fullItems = new System.Collections.Generic.List<SummonMonsterScrollItem>();
		fullItems = list_.getScrollItem(delegate(summonMonsterStatus st) {
			return fullItem(st);
		});
		foreach(var item in fullItems)
		{
			// The evolution-ready marker is shown only for monsters that have every material in
			// stock and are not locked.
			if(item != null && !deckMonsters_.ContainsKey(item.Status.Id))
			{
				item.evolMarker_.gameObject.SetActive(true);
			}
		}

		targetStatusView_.setStatus(null);
		createMaterialView();
		decideBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		// Tapping outside either menu is routed to the same handler as tapping the selected item
		// again, which deselects it.
		listMenu_.TapOutClosedCallback = () => tapListItem(ListSelectItem, null);
		baseGroup_.SlotMenu.TapOutClosedCallback
				= () => tapGroupItem(0, baseGroup_.SelectItem, null);

		// Runs when the list hands a container new items, repeating the input lock, deck markers,
		// ready marker and in-base state for each item so recycled items match the state set
		// above.
		var action = new System.Action<IUIListObject, int>((obj, id) => {
			var container = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();
			for(int i=0; i<container.ScrollItems.Count; i++)
			{
				var item = container.ScrollItems[i];
				if(cantEvolution(item.Status))
				{
					item.setEnableInput(false, true, true);
				}
				if(deckMonsters_.ContainsKey(item.Status.Id))
				{
					if (!guildDeckMonsters_.ContainsKey(item.Status.Id))
					{
						setDeckMarker(item, deckMonsters_[item.Status.Id]);
					}
					else
					{
						setDeckMarker(item, deckMonsters_[item.Status.Id], guildDeckMonsters_[item.Status.Id]);
					}

				}
				// Locked monsters never show the ready marker on recycled items either.
				if(fullItem(item.Status) && !deckMonsters_.ContainsKey(item.Status.Id))
				{
					item.evolMarker_.gameObject.SetActive(true);
				}
				if(baseItem_.MonsterItem.Status != null && baseItem_.MonsterItem.Status.Id == item.Status.Id)
				{
					item.setInBase();
				}
			}
		});
		list_.switchItemCallback_ = action;
	}

    /// <summary>
    /// Applies the unselectable marker for a lock type; a guildDeckType of -1 (the default) means
    /// no deck index or colour data is attached.
    /// </summary>
    private void setDeckMarker(SummonMonsterScrollItem item, summonMonsterCache.UnSelectableType type, int guildDeckType = -1)
    {
	    if (item == null) return;

	    System.Collections.Hashtable extra = null;
	    if (guildDeckType >= 0)
	    {
		    extra = createGuildDeckParamHash(guildDeckType);
	    }

	    item.setUnselectable(type, extra);
    }

    /// <summary>
    /// Maps a deck index to marker parameters: index alternates 1, 2 and color counts up from 1.
    /// Example: guild deck 1 gives index 2, color 2; tournament deck 0 (stored as 2) gives index 1,
    /// color 3.
    /// </summary>
    System.Collections.Hashtable createGuildDeckParamHash(int guildDeckType)
    {
	    int index = guildDeckType % 2 + 1;
	    int color = guildDeckType + 1;

	    System.Collections.Hashtable hash = new System.Collections.Hashtable();
	    hash.Add("index", index);
	    hash.Add("color", color);
	    return hash;
    }

	/// <summary>
	/// A monster cannot evolve when it is already rarity 5, when the table gives no next form
	/// (null, empty or "none"), or when the next form would be rarity 5.
	/// </summary>
	private bool cantEvolution(summonMonsterStatus st)
	{
		var monsterTable = Singleton<MonsterTableAccessor>.Instance;
		var nextId = monsterTable.getEvoMonster(st.MonsterId);

		return st.Rare == 5
			|| nextId == null
			|| nextId.Length == 0
			|| nextId == "none"
			|| monsterTable.getRare(nextId) == 5;
	}

	/// <summary>
	/// True only for an evolvable monster whose every material is in the bag in the needed amount.
	/// </summary>
	private bool fullItem(summonMonsterStatus st)
	{
		if(cantEvolution(st))
		{
			return false;
		}

		var itemBag = UserDataHolder.Own.ItemBag;
		var monsterTable = Singleton<MonsterTableAccessor>.Instance;
		// The material list is flat pairs of item id then count, e.g. [id A, 3, id B, 1] needs 3
		// of A and 1 of B.
		var materials = monsterTable.getEvoMaterials(st.MonsterId);
		for(int i=0;i<materials.Count ;i+=2)
		{
			string itemId = materials[i].ToString();
			int count = int.Parse(materials[i+1].ToString());
			if(itemBag.getAmount(itemId) < count)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// When paging with a list item selected, the list menu closes and the base slot button falls
	/// back to Remove, or to no button for an empty slot.
	/// </summary>
	protected override void pageMove()
	{
		if(ListSelectItem != null)
		{
			listMenuClose();
			list_.sortEnabled(true);
			if(baseGroup_.SelectItem != null)
			{
				if(baseGroup_.SelectItem.Status == null)
				{
					baseGroup_.SlotMenu.setButton(false);
				}
				else
				{
					baseGroup_.SlotMenu.setButton(true,
						Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Remove"),
						removeTarget);
				}
			}
		}
	}

	/// <summary>
	/// After a sort the scroll items are rebuilt, so every marker is reapplied: evolve-blocked
	/// items first lose any marker and the ready marker, then lock markers and ready markers are
	/// set as in setup().
	/// </summary>
	protected override void sortCallBack()
	{
		listMenuClose();
		list_.sortEnabled(true);

		var cantEvoItemList = list_.getScrollItem(delegate(summonMonsterStatus st) {
			return cantEvolution(st);
		});

		foreach(var item in cantEvoItemList)
		{
			if(item != null)
			{
				item.setMarker(null);
				item.setEnableInput(false, true, true);
				item.evolMarker_.gameObject.SetActive(false);
			}
		}

		foreach(var keyValue in deckMonsters_)
		{
			var item = list_.getScrollItem(keyValue.Key);
			if(item == null) continue;
			if(guildDeckMonsters_.ContainsKey(keyValue.Key))
			{
				setDeckMarker(item, keyValue.Value, guildDeckMonsters_[keyValue.Key]);
			}
			else
			{
				setDeckMarker(item, keyValue.Value);
			}
		}

		var fullItems = new System.Collections.Generic.List<SummonMonsterScrollItem>();
		fullItems = list_.getScrollItem(delegate(summonMonsterStatus st) {
			return fullItem(st);
		});
		foreach(var item in fullItems)
		{
			if(item != null && !deckMonsters_.ContainsKey(item.Status.Id))
			{
				item.evolMarker_.gameObject.SetActive(true);
			}
		}

		baseItem_.MonsterItem.setParameterView(list_.ParamviewType);
		if(baseItem_.MonsterItem.Status != null)
		{
			// The base slot's link to its list item is looked up again because the sort can change
			// which scroll item holds that monster.
			baseItem_.ListItem = list_.getScrollItem(baseItem_.MonsterItem.Status);
			if(baseItem_.ListItem != null)
			{
				baseItem_.ListItem.setInBase();
			}
		}
	}

	protected override void tapListItem(SummonMonsterScrollItem item, UnityEngine.GameObject droppedTarget)
	{
		// Taps on empty items are ignored, and in tutorial mode list taps do nothing at all.
		if(item == null
			|| item.Status == null)
		{
			return;
		}

		var parameter = Singleton<InsertEventParameter>.Instance;
		if(parameter.isTutorialMode)
		{
			return;
		}

		var msgTable = Singleton<MessageTableAccessor>.Instance;

		if(ListSelectItem != null)
		{
			ListSelectItem.setMarker(null);
			// Tapping the already selected item deselects it, closes the menu and re-enables
			// sorting.
			if(ListSelectItem.Status.Id == item.Status.Id)
			{
				ListSelectItem = null;
				listMenu_.close();
				list_.sortEnabled(true);
				soundPlayer_.sePlay("nt_sys_001");
				if(baseGroup_.SelectItem != null)
				{
					if(baseGroup_.SelectItem.Status == null)
					{
						baseGroup_.SlotMenu.setButton(false);
					}
					else
					{
						baseGroup_.SlotMenu.setButton(true,
							msgTable.getMessage("SystemMsg_Remove"), removeTarget);
					}
				}
				return;
			}
		}
		item.setMarker(string.Empty);
		ListSelectItem = item;
		listMenu_.open(item, item.Status);
		listMenu_.setButton(false);
		// Sorting stays off while a list item is selected, so the selection keeps pointing at the
		// same item.
		list_.sortEnabled(false);
		soundPlayer_.sePlay("nt_sys_000");

		// With a list item selected, the base slot's button becomes Set (slot empty) or Change
		// (slot filled), both calling changeTarget.
		if(baseGroup_.SelectItem != null)
		{
			if(baseGroup_.SelectItem.Status == null)
			{
				baseGroup_.SlotMenu.setButton(true,
					msgTable.getMessage("SystemMsg_Set"), changeTarget);
			}
			else
			{
				baseGroup_.SlotMenu.setButton(true,
					msgTable.getMessage("SystemMsg_Change"), changeTarget);
			}
		}
	}

	protected override void dragStartListItem(SummonMonsterScrollItem item, UnityEngine.GameObject dropObject)
	{
		dragStart(item);
		baseItem_.MonsterItem.setMarker(null);
		baseGroup_.SlotMenu.close();
		if(ListSelectItem != null)
		{
			listMenuClose();
			list_.sortEnabled(true);
		}
		listDropMask_.gameObject.SetActive(true);
	}

	protected override void droppedListItem(SummonMonsterScrollItem item, UnityEngine.GameObject dropObject)
	{
		dropped(item);
		listDropMask_.SetActive(false);
		// Only a drop onto the base slot counts; any other target just plays the cancel sound.
		if(dropObject == null || dropObject != baseItem_.MonsterItem.gameObject)
		{
			soundPlayer_.sePlay("nt_sys_001");
			return;
		}
		soundPlayer_.sePlay("nt_sys_000");
		ListSelectItem = item;
		changeTarget();
	}

	protected override void tapGroupItem(int groupIndex, SummonMonsterScrollItem item, UnityEngine.GameObject dropObject)
	{
		var parameter = Singleton<InsertEventParameter>.Instance;
		if(parameter.isTutorialMode)
		{
			return;
		}

		// While the slot menu is open, any slot tap only closes it and clears the selection.
		if(baseGroup_.SlotMenu.IsOpen)
		{
			baseGroup_.SlotMenu.close();
			baseGroup_.SelectItem.setMarker(null);
			baseGroup_.SelectItem = null;
			return;
		}

		// Tapping the selected slot again clears it; a null item equal to a null selection returns
		// without change.
		if(item == baseGroup_.SelectItem)
		{
			if(item == null) return;
			baseGroup_.SelectItem.setMarker(null);
			baseGroup_.SelectItem = null;
			return;
		}

		soundPlayer_.sePlay("nt_sys_000");
		baseGroup_.SlotMenu.open(item, item.Status);
		baseGroup_.SelectItem = item;
		baseGroup_.SelectItem.setMarker(string.Empty);

		var msgTable = Singleton<MessageTableAccessor>.Instance;
		// With no list item selected the slot offers Remove for a filled slot; otherwise it offers
		// Set or Change to take the selected list item.
		if(ListSelectItem == null)
		{
			if(item.Status == null)
			{
				baseGroup_.SlotMenu.setButton(false);
			}
			else
			{
				baseGroup_.SlotMenu.setButton(true,
					msgTable.getMessage("SystemMsg_Remove"), removeTarget);
			}
		}
		else
		{
			if(item.Status == null)
			{
				baseGroup_.SlotMenu.setButton(true,
					msgTable.getMessage("SystemMsg_Set"), changeTarget);
			}
			else
			{
				baseGroup_.SlotMenu.setButton(true,
					msgTable.getMessage("SystemMsg_Change"), changeTarget);
			}
		}
	}

	protected override void dragStartGroupItem(int groupIndex, SummonMonsterScrollItem item, UnityEngine.GameObject dropObject)
	{
		dragStart(item);
		baseItem_.MonsterItem.setMarker(null);
		baseGroup_.SlotMenu.close();
		if(ListSelectItem != null)
		{
			listMenuClose();
			list_.sortEnabled(true);
		}
		// The group mask stays on during a slot drag and is turned off in droppedGroupItem.
		baseGroup_.setMask(true);
	}

	protected override void droppedGroupItem(int groupIndex, SummonMonsterScrollItem item, UnityEngine.GameObject dropObject)
	{
		dropped(item);
		baseGroup_.setMask(false);
		// Dragging the base out to nowhere, to a non-list object or back onto the base slot itself
		// removes the target.
		if(dropObject == null
			|| dropObject.GetComponent<SummonMonsterScrollItem>() == null)
		{
			removeTarget();
			soundPlayer_.sePlay("nt_sys_001");
			return;
		}

		if(dropObject == baseItem_.MonsterItem.gameObject)
		{
			removeTarget();
			soundPlayer_.sePlay("nt_sys_001");
			return;
		}

		var scrollItem = dropObject.GetComponent<SummonMonsterScrollItem>();
		// Dropping onto an item that cannot be tapped (for example one that cannot evolve) also
		// removes the target instead of swapping.
		if(!scrollItem.CanTap)
		{
			removeTarget();
			soundPlayer_.sePlay("nt_sys_001");
			return;
		}
		soundPlayer_.sePlay("nt_sys_000");
		ListSelectItem = scrollItem;
		changeTarget();
	}

	/// <summary>
	/// Clears the base slot: the old list item leaves its selected state, the status view empties
	/// and setMaterialView(null) clears the material slots and disables the decide button.
	/// </summary>
	private void removeTarget()
	{
		if(baseItem_.MonsterItem.Status == null)
		{
			return;
		}
		var baseListItem = list_.getScrollItem(baseItem_.MonsterItem.Status);
		if(baseListItem != null)
		{
			baseListItem.setOutSelect();
		}
		baseItem_.ListItem = null;
		baseItem_.MonsterItem.setMonster((summonMonsterStatus)null, list_.ParamviewType);
		baseItem_.MonsterItem.setMarker(null);

		baseGroup_.SlotMenu.close();
		baseGroup_.SelectItem = null;
		targetStatusView_.setStatus(null);
		setMaterialView(baseItem_.MonsterItem.Status);
	}

	/// <summary>
	/// Puts ListSelectItem into the base slot, releasing any previous base from its in-base state
	/// first. ListSelectItem must be set before the call and is cleared afterwards.
	/// </summary>
	private void changeTarget()
	{
		listMenu_.close();
		list_.sortEnabled(true);
		baseGroup_.SlotMenu.close();
		if(baseItem_.MonsterItem.Status != null)
		{
			var selectItem = list_.getScrollItem(baseItem_.MonsterItem.Status);
			if(selectItem != null)
			{
				selectItem.setOutSelect();
			}
		}
		baseItem_.set(ListSelectItem, list_.ParamviewType);
		ListSelectItem.setInBase();
		targetStatusView_.setStatus(ListSelectItem.Status);
		ListSelectItem = null;
		setMaterialView(baseItem_.MonsterItem.Status);

		var ieManager = Singleton<InsertEventUIManager>.Instance;
		ieManager.call("evolutionSetTarget");
	}

	/// <summary>
	/// Every material slot shares one item prefab; pressing a slot shows its material in
	/// materialInfo_.
	/// </summary>
	private void createMaterialView()
	{
		var item = ItemIObjectStatus.createPrefab();
		for(int i=0;i<itemRoots_.Length ;i++)
		{
			itemRoots_[i].setup(item);
			itemRoots_[i].PressCallback = mt=> {
				materialInfo_.setMaterial(mt);
			};
		}
		attentionText_.Text = string.Empty;
	}

	/// <summary>
	/// Fills slot 0 with the mana cost and slots 1 onward with material pairs. The decide button is
	/// disabled only for no base or a non-evolvable base; missing items or a level below maximum
	/// leave it enabled but set attentionText_ and noEnoughItem_, which onDecide passes on to the
	/// confirmation.
	/// </summary>
	private void setMaterialView(summonMonsterStatus status)
	{
		if(status == null)
		{
			for(int i=0; i<itemRoots_.Length; i++)
			{
				itemRoots_[i].setItem(null, 0);
			}
			attentionText_.Text = string.Empty;
			decideBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			return;
		}

		var monsterTable = Singleton<MonsterTableAccessor>.Instance;
		string monsterId = status.MonsterId;
		var nextId = monsterTable.getEvoMonster(monsterId);
		if(nextId == null
			 || nextId.Length == 0
			 || nextId == "none"
			 || monsterTable.getRare(nextId) == 5)
		{
			for(int i=0; i<itemRoots_.Length; i++)
			{
				itemRoots_[i].setItem(null, 0);
			}
			decideBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			attentionText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage(nonEvolMonsMsgId_);
			return;
		}

		if(Singleton<InsertEventParameter>.Instance.isTutorialMode)
		{
			// Tutorial evolution is free; cost_ is also what evolution() later subtracts from the
			// wallet.
			cost_ = 0;
		}
		else
		{
			cost_ = monsterTable.getEvoCost(monsterId);
		}
		itemRoots_[0].setItem(DataModel.MoneyType.Mana.Name, cost_);

		var materials = monsterTable.getEvoMaterials(monsterId);

		// emptyCost_ is read from the mana slot right after setting the cost and is passed to the
		// confirmation scene.
		emptyCost_ = itemRoots_[0].EmptyAmount;
		// useItemIds_[k] holds the item id of slot k + 1, so evolution() reads it with i - 1.
		useItemIds_ = new System.Collections.Generic.List<string>();

		attentionText_.Text = string.Empty;
		noEnoughItem_ = false;
		for(int i=1;i<itemRoots_.Length ;i++)
		{
			int index = i-1;
			// Example: 4 list entries give 2 pairs, so slots 1 and 2 get items and later slots are
			// cleared.
			if(index < materials.Count/2)
			{
				string itemId = materials[index*2].ToString();
				int count = int.Parse(materials[index*2+1].ToString());
				itemRoots_[i].setItem(itemId, count);
				useItemIds_.Add(itemId);
				if(itemRoots_[i].IsEmpty)
				{
					attentionText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage(emptyItemMsgId_);
					noEnoughItem_ = true;
				}
			}
			else
			{
				itemRoots_[i].setItem(null, 0);
			}
		}

		// A level below maximum overrides any empty-item message and resets noEnoughItem_ to
		// false, so only the level reason reaches the confirmation.
		if(status.Level != status.MaxLevel)
		{
			attentionText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage(emptyLevelMsgId_);
			noEnoughItem_ = false;
		}

		decideBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
	}

	/// <summary>
	/// Sends the base status, next form id, current attention message, item shortage flag, empty
	/// cost and the slot array to the confirmation scene. The callback continues to evolution()
	/// only if the result holds toEvoKey_g set to true.
	/// </summary>
	private void onDecide()
	{
		var monsterTable_ = Singleton<MonsterTableAccessor>.Instance;
		var monsterId = baseItem_.MonsterItem.Status.MonsterId;
		var newMonsterId = monsterTable_.getEvoMonster(monsterId);

		var hash = new System.Collections.Hashtable();
		hash.Add(SummonMonsterEvolutionConfirmation.baseStatusKey_g, baseItem_.MonsterItem.Status);
		hash.Add(SummonMonsterEvolutionConfirmation.nextIdKey_g, newMonsterId);
		hash.Add(SummonMonsterEvolutionConfirmation.reasonMsgKey_g, attentionText_.text);
		hash.Add(SummonMonsterEvolutionConfirmation.noEnoughItemKey_g, noEnoughItem_);
		hash.Add(SummonMonsterEvolutionConfirmation.emptyCostKey_g, emptyCost_);
		hash.Add(SummonMonsterEvolutionConfirmation.itemsKey_g, itemRoots_);

		// List repositioning is turned off here and turned back on only in the cancel branch
		// below.
		list_.setRepositionOnEnable(false);

		ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(
			SceneResources.load<UnityEngine.GameObject>("globalAssets.unity3d", "summonMonsterEvolutionConfirmation"),
			hash, null, delegate(System.Collections.Hashtable hashTable) {
				if(hashTable != null && hashTable.Contains(toEvoKey_g) 
					&& (bool)hashTable[toEvoKey_g])
				{
					// When items were bought on the confirmation, the material slots are refreshed
					// from the updated bag before spending them; if one is still empty the screen
					// closes and evolution() is not called.
					if((bool)hashTable[isBuyItemKey_g])
					{
						var materials = monsterTable_.getEvoMaterials(monsterId);
						for(int i=1;i<itemRoots_.Length ;i++)
						{
							int index = i-1;
							if(index < materials.Count/2)
							{
								string itemId = materials[index*2].ToString();
								int count = int.Parse(materials[index*2+1].ToString());
								itemRoots_[i].setItem(itemId, count);
								if(itemRoots_[i].IsEmpty)
								{
									toBack();
									return;
								}
							}
							else
							{
								itemRoots_[i].setItem(null, 0);
							}
						}
					}
					evolution();
				}
				else
				{
					// On cancel or a null result, the slots are rebuilt from the current bag,
					// since items may have changed while the confirmation was open.
					setMaterialView(baseItem_.MonsterItem.Status);
					list_.setRepositionOnEnable(true);
				}
			});
		var ieManager = Singleton<InsertEventUIManager>.Instance;
		ieManager.call(decideBtn_.name);
	}

	/// <summary>
	/// Input stays locked from here until the server response arrives. Mana and item amounts are
	/// reduced locally before the request, by the amounts shown in the material slots; empty slots
	/// are skipped.
	/// </summary>
	private void evolution()
	{
		UIManager.instance.LockInput();
		bg_.transform.localPosition = UnityEngine.Vector3.back * 300f;
		UserDataHolder.Own.Status.WalletMana.Value -= cost_;
		var itemBag = UserDataHolder.Own.ItemBag;
		var useItems = new System.Collections.Generic.List<string>();
		for(int i=1; i<itemRoots_.Length; i++)
		{
			if(!itemRoots_[i].IsEmpty)
			{
				itemBag.getForUpdate(useItemIds_[i-1]).Amount -= itemRoots_[i].Amount;
				useItems.Add(useItemIds_[i-1]);
			}
		}

		// The checker gets the list of spent item ids and is compared against the response by
		// WebApiCheck.Root.check.
		var checker = new WebApiCheck.Checkers.MonsterEvolutionChecker();
		checker.load(useItems);
		// The API gets 1 for tutorial mode and -1 otherwise.
		int isTutorial = Singleton<InsertEventParameter>.Instance.isTutorialMode ? 1 : -1;

		ServiceLocator<RpcQueue>.Instance.sequential(delegate(System.Object sender) {
			var webApi = (WebApiClient)sender;
			webApi.evolutionMonster (baseItem_.MonsterItem.Status.Id,isTutorial, delegate(System.Object res)
			{
				UIManager.instance.UnlockInput();
				// A null response only unlocks input; the local deductions above stay applied and
				// the screen remains open.
				if(res == null)
				{
					return;
				}
				var accessor = new HashAccessor((System.Collections.Hashtable)res);
				WebApiCheck.Root.check(res, checker);

				if(accessor.hasKey("resources"))
				{
					var resourceAccessor = accessor["resources"];
					// Each resource named in the response overwrites the matching wallet,
					// replacing the locally reduced mana with the server's value.
					foreach(string key in resourceAccessor.Keys)
					{
						var money = DataModel.MoneyType.getByName(key);
						var wallet = UserDataHolder.Own.Status.getWallet(money);

						wallet.Value = resourceAccessor.getInt(key);
					}
				}
				// The evolved monster is built from the response's "result_monster" hash and
				// passed with the old status and used items to the effect scene.
				var newStatus = new summonMonsterStatus(accessor.getHash("result_monster"));
				toResult(baseItem_.MonsterItem.Status, newStatus, useItems);

				var ieManager = Singleton<InsertEventUIManager>.Instance;
				ieManager.call("evolutionStart");
			});
		});
	}

	private void toResult(summonMonsterStatus baseStatus,summonMonsterStatus newStatus,System.Collections.Generic.List<string> itemIds)
	{
		// The header layout is popped first; the scene is replaced only after the layout finishes
		// closing.
		HudMain.Instance.popLayout(delegate(HudLayoutSwitcher.LayoutEndEvent obj) {
			var hash = new System.Collections.Hashtable();
			hash.Add("baseStatus", baseStatus);
			hash.Add("newStatus", newStatus);
			hash.Add("useItem", itemIds);
			replaceScenePrefab(SceneResources.load<UnityEngine.GameObject>("globalAssets.unity3d", "summonEvoEffect"), hash);
		});
	}

	private void toBack()
	{
		// Backing out is ignored when this is not the front scene or it is already being deleted,
		// so repeated back presses do not delete twice.
		if(! IsFowardScene || isDeleting) return;
		onDelete(null);
		HudMain.Instance.popLayout(null);
	}

	private void toMap()
	{
		var hash = new System.Collections.Hashtable();
		// The "close" flag passed to onDelete is what separates going to the map from a plain
		// back.
		hash.Add("close",true);
		onDelete(hash);
	}

	protected override System.Collections.IEnumerator onClose()
	{
		// Releases the list and slot items and removes the back-key action pushed in onStart
		// before the base class closes the page.
		list_.freeList();
		baseGroup_.freeSlots();
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		return base.onClose();
	}

	[UnityEngine.SerializeField]private UnityEngine.GameObject bg_;
	[UnityEngine.SerializeField]private SummonMonsterItemStatusView targetStatusView_;
	/// <summary>
	/// Slot 0 shows the mana cost; slots 1 onward show evolution materials in the order of the
	/// table's pairs.
	/// </summary>
	[UnityEngine.SerializeField]private SummonMonsterEvolutionMaterial[] itemRoots_;
	[UnityEngine.SerializeField]private SpriteText costText_;
	[UnityEngine.SerializeField]private SpriteText attentionText_;
	[UnityEngine.SerializeField]private UnityEngine.GameObject listDropMask_;
	[UnityEngine.SerializeField]private UnityEngine.GameObject targetDropMask_;
	[UnityEngine.SerializeField]private UIButton decideBtn_;
	[UnityEngine.SerializeField]private SummonMonsterEvolutionMaterialInfo materialInfo_;
	private summonMonsterCache cache_;
	private SoundPlayer soundPlayer_;
	/// <summary>
	/// Key in the confirmation scene's result hash that must be true for evolution to proceed.
	/// </summary>
	public static readonly string toEvoKey_g = "toEvo";
	/// <summary>
	/// Key in the same result hash; when true, the material slots are refilled from the bag before
	/// evolution.
	/// </summary>
	public static readonly string isBuyItemKey_g = "isBuyItem";
	private const string emptyLevelMsgId_ = "SystemMsg_EvoScroll_EmptyLevel";
	private const string nonEvolMonsMsgId_ = "SystemMsg_NotEvolution";
	private const string emptyItemMsgId_ = "SystemMsg_EvoItemEmpty";
	/// <summary>
	/// Set when a material slot is empty, cleared when the base is below maximum level; sent to the
	/// confirmation scene.
	/// </summary>
	private bool noEnoughItem_;
	private System.Collections.Generic.List<string> useItemIds_;
	private int cost_;
	private int emptyCost_;
	private SummonMonsterListPage.SlotGroup baseGroup_;
	private SummonMonsterScrollItemSlot baseItem_;
	/// <summary>
	/// Monster id to lock type for every monster that cannot be chosen; filled once in setup() and
	/// used on every redraw.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, summonMonsterCache.UnSelectableType> deckMonsters_;
	/// <summary>
	/// Monster id to deck index for guild parties (index as is) and guild tournament parties (index
	/// + 2), used for marker index and colour.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, int> guildDeckMonsters_;
}
