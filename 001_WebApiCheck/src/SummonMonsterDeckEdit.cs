/*
 * Runs a deck-editing screen where monsters are placed into the slots of several decks. The decks
 * appear as a snapping horizontal list of slot groups above a monster list that comes from the
 * base page. onStart picks a DeckEditOption variant from the init hashtable, sets up the header
 * and cost widgets, then waits for the monster cache to load deck data; that callback fills
 * parties_ and calls setup, which builds one slot group per deck. Taps and drags go through the
 * tap and drop handlers into changeDeckItem and removeDeckItem. These keep the slot widgets, the
 * parties_ lists and the option's stored deck (via setDeck) in step, and group_ plus the one-based
 * selectingDeckId_ name the deck in view. onClose saves through the option and waits for its
 * callback before freeing the lists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SummonMonsterDeckEdit : SummonMonsterListPage
{
  /// <summary>
  /// Keys read from the init hashtable in onStart; each one is optional and falls back to a default
  /// when it is absent.
  /// </summary>
  public static readonly string guildBattleIdKey_g = "GuildBattleId";
  public static readonly string guildTournamentIdKey_g = "GuildTournamentId";
  public static readonly string ruleDataKey_g = "ruleData";
  public static readonly string deckTypeKey_g = "DeckType";
  public static readonly string ruleType_g = "ruleType";
  public static readonly string costKey_g = "cost";
  /// <summary>
  /// Title colors for the InfoButton cost display; setCostText chooses between them.
  /// </summary>
  private static readonly Color cost_grey = new Color(0.5019608f, 0.5019608f, 0.5019608f);
  private static readonly Color cost_green = new Color(0.0f, 0.8f, 0.0f);
  [SerializeField]
  private DeckTabPanels panels_;
  [SerializeField]
  private UIScrollList scrollList_;
  [SerializeField]
  private indexGauge indexGauge_;
  [SerializeField]
  private GameObject bg_;
  [SerializeField]
  private SummonMonsterDeckConfigWindow customWindow_;
  [SerializeField]
  private UIButton toCustomWin_;
  [SerializeField]
  private UIButton costObj_;
  [SerializeField]
  private UIButton costButton_;
  [SerializeField]
  private SpriteText costButtonTitle_;
  [SerializeField]
  private GameObject disableScrollArea_;
  private summonMonsterCache cache_;
  private SoundPlayer soundPlayer_;
  private Deck_building_gradeTableAccessor deckTableAccessor_;
  private MessageTableAccessor msgTable_;
  private DeckEditOption option_;
  /// <summary>
  /// Slot group of the deck in view; every slot edit goes through it, so changeDeck must switch it
  /// whenever selectingDeckId_ changes.
  /// </summary>
  private SummonMonsterListPage.SlotGroup group_;
  /// <summary>
  /// One status list per deck, indexed by deck and then by slot; a null entry is an empty slot.
  /// Kept in step with the slot widgets and with option_.setDeck.
  /// </summary>
  private List<List<summonMonsterStatus>> parties_;
  private List<DeckData> decks_;
  /// <summary>
  /// One-based deck number in view; lookups subtract one, so deck 1 maps to groups_[0], parties_[0]
  /// and decks_[0].
  /// </summary>
  private int selectingDeckId_ = 1;
  /// <summary>
  /// Monsters placed in decks, keyed by status Id. With ContainOtherDeck it holds only the deck in
  /// view, otherwise it holds all decks. Dictionary.Add throws on a repeated key, so each Id must
  /// be registered only once.
  /// </summary>
  private Dictionary<int, summonMonsterStatus> deckMonsterListIcon_;
  /// <summary>
  /// Monster Ids the option forbids, grouped by reason; the load callback replaces the empty
  /// default before setup reads it.
  /// </summary>
  private Dictionary<summonMonsterCache.UnSelectableType, List<int>> dontSelectItem_;
  /// <summary>
  /// Statuses of forbidden monsters by Id, built in setup; droppedGroupItem checks it before
  /// letting a dropped list monster into a slot.
  /// </summary>
  private Dictionary<int, summonMonsterStatus> dontSelectListIcon_;
  /// <summary>
  /// Usable slots per deck; setup always overwrites this default.
  /// </summary>
  private int deckSlotCount_ = 6;
  /// <summary>
  /// True while option_.save runs; onClose polls it every frame and the save callback clears it.
  /// </summary>
  private bool isSaving_;
  /// <summary>
  /// Cost ceiling; for the DispOnly display a negative value is shown as unlimited.
  /// </summary>
  private int maxCost_;
  /// <summary>
  /// Total from the last setCostText call; openCostInfoWindow reads it.
  /// </summary>
  private int nowCost_;
  /// <summary>
  /// Passed to option_.isMask; zero when the init hash has no id for the guild types.
  /// </summary>
  private int guildBattleId_;
  /// <summary>
  /// Read only for MiniRanking, where the value 1 opens the one-time guide.
  /// </summary>
  private int ruleType_;

  /// <summary>
  /// Coroutine entry. It configures the header, cost widgets and gauge, then yields until the cache
  /// has loaded deck data and setup has run, and only then moves the background forward and fires
  /// the insert-event hooks.
  /// </summary>
  protected override IEnumerator onStart(Hashtable initHash)
  {
    HudMain.MultiTouchEnable = false;
    this.msgTable_ = Singleton<MessageTableAccessor>.Instance;
    // A missing DeckType key falls back to Edit; the stored value is unboxed straight to the
    // DeckType enum.
    SummonMonsterDeckEdit.DeckType type = !initHash.ContainsKey((object) SummonMonsterDeckEdit.deckTypeKey_g) ? SummonMonsterDeckEdit.DeckType.Edit : (SummonMonsterDeckEdit.DeckType) initHash[(object) SummonMonsterDeckEdit.deckTypeKey_g];
    switch (type)
    {
      case SummonMonsterDeckEdit.DeckType.Edit:
        this.option_ = (DeckEditOption) new DeckEditOption_Edit();
        break;
      case SummonMonsterDeckEdit.DeckType.GuildBattle:
        this.option_ = (DeckEditOption) new DeckEditOption_GuildBattle();
        this.guildBattleId_ = !initHash.Contains((object) SummonMonsterDeckEdit.guildBattleIdKey_g) ? 0 : (int) initHash[(object) SummonMonsterDeckEdit.guildBattleIdKey_g];
        break;
      case SummonMonsterDeckEdit.DeckType.GuildTournament:
        this.option_ = (DeckEditOption) new DeckEditOption_GuildTournament();
        this.guildBattleId_ = !initHash.Contains((object) SummonMonsterDeckEdit.guildTournamentIdKey_g) ? 0 : (int) initHash[(object) SummonMonsterDeckEdit.guildTournamentIdKey_g];
        break;
      case SummonMonsterDeckEdit.DeckType.MiniRanking:
        // A missing rule data entry hands null to the MiniRanking option.
        BattleRuleData battleRuleData = !initHash.ContainsKey((object) SummonMonsterDeckEdit.ruleDataKey_g) ? (BattleRuleData) null : (BattleRuleData) initHash[(object) SummonMonsterDeckEdit.ruleDataKey_g];
        this.option_ = (DeckEditOption) new DeckEditOption_MiniRanking(battleRuleData);
        this.ruleType_ = !initHash.Contains((object) SummonMonsterDeckEdit.ruleType_g) ? 0 : (int) initHash[(object) SummonMonsterDeckEdit.ruleType_g];
        break;
    }
    HudMain.Instance.pushLayout("header", (System.Action<HudLayoutSwitcher.LayoutEndEvent>) null);
    // When opened with fromOtherShip set to true, the map button goes to toMyMap, which also fires
    // the home-return callback; otherwise it goes to toMap.
    if (initHash.ContainsKey((object) "fromOtherShip") && (bool) initHash[(object) "fromOtherShip"])
    {
      HudMain.Instance.Generic.BackButtonEnable = true;
      HudMain.Instance.Generic.setupHeader(this.msgTable_.getMessage(this.option_.HeaderMsgId), new System.Action(this.toBack), new System.Action(this.toMyMap), (System.Action) (() => HudMain.Instance.Generic.openHelpWindow(this.option_.GuideHtmlId)));
    }
    else
      HudMain.Instance.Generic.setupHeader(this.msgTable_.getMessage(this.option_.HeaderMsgId), new System.Action(this.toBack), new System.Action(this.toMap), (System.Action) (() => HudMain.Instance.Generic.openHelpWindow(this.option_.GuideHtmlId)));
    // The returned id is kept so onClose can pop exactly this back-key action.
    this.androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(new System.Action(this.toBack));
    this.bg_.SetActive(true);
    // Kept pushed back by 300 while loading; it returns to zero after the deck data arrives.
    this.bg_.transform.localPosition = Vector3.back * 300f;
    this.soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
    this.cache_ = ServiceLocator<summonMonsterCache>.Instance;
    // Options that forbid custom decks lose both the button and the config window; customWindow_
    // becomes null, and setup checks for null before calling it.
    if (!this.option_.CanCustomDeck)
    {
      this.toCustomWin_.gameObject.SetActive(false);
      Object.Destroy((Object) this.customWindow_.gameObject);
      this.customWindow_ = (SummonMonsterDeckConfigWindow) null;
    }
    if (this.option_.ShowCost)
    {
      // The option's MaxCost is the default; a cost entry in the init hash overrides it.
      this.maxCost_ = this.option_.MaxCost;
      if (initHash.ContainsKey((object) SummonMonsterDeckEdit.costKey_g))
        this.maxCost_ = (int) initHash[(object) SummonMonsterDeckEdit.costKey_g];
      // Both widgets are hidden first so only the one matching ShowCostType appears; any other
      // type leaves both hidden.
      this.costObj_.gameObject.SetActive(false);
      this.costButton_.gameObject.SetActive(false);
      switch (this.option_.ShowCostType)
      {
        case DeckEditOption.CostType.DispOnly:
          this.costObj_.gameObject.SetActive(true);
          // The total shows 0 because no deck is loaded yet; later setCostText calls replace this
          // text.
          this.costObj_.Text = StringUtil.format(this.msgTable_.getMessage("SystemMsg_DeckEditConfirmCost"), new object[2]
          {
            (object) 0,
            (object) this.maxCost_
          });
          break;
        case DeckEditOption.CostType.InfoButton:
          this.costButton_.gameObject.SetActive(true);
          this.costButton_.Text = StringUtil.format("{0}/{1}", (object) 0, (object) this.maxCost_);
          this.costButtonTitle_.Color = SummonMonsterDeckEdit.cost_grey;
          this.costButtonTitle_.Text = this.msgTable_.getMessage("SystemMsg_Cost");
          break;
      }
    }
    else
    {
      this.costObj_.gameObject.SetActive(false);
      this.costButton_.gameObject.SetActive(false);
    }
    this.setIndexGauge();
    // Empty collections exist before the load callback, so nothing reads a null dictionary while
    // waiting.
    this.dontSelectItem_ = new Dictionary<summonMonsterCache.UnSelectableType, List<int>>();
    this.dontSelectListIcon_ = new Dictionary<int, summonMonsterStatus>();
    // The callback runs when the cache finishes loading. It builds parties_ in the same order as
    // decks_, so parties_[i], decks_[i] and groups_[i] describe one deck, and then runs setup.
    yield return (object) this.StartCoroutine(ServiceLocator<summonMonsterCache>.Instance.setDeckMonsterData((System.Action) (() =>
    {
      this.parties_ = new List<List<summonMonsterStatus>>();
      this.decks_ = this.option_.getDecks(this.cache_);
      for (int index = 0; index < this.decks_.Count; ++index)
        this.parties_.Add(this.cache_.getDeckStatues(this.decks_[index]));
      this.dontSelectItem_ = this.option_.getDontSelectMonster(this.cache_);
      this.setup(type);
    })));
    this.bg_.transform.localPosition = Vector3.zero;
    Singleton<InsertEventUIManager>.Instance.call("deckEditSetup");
    // The guide opens only for MiniRanking with rule type 1 outside tutorial mode; it runs as a
    // separate coroutine and is not awaited.
    if (type == SummonMonsterDeckEdit.DeckType.MiniRanking && this.ruleType_ == 1 && !Singleton<InsertEventParameter>.Instance.isTutorialMode)
      this.StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.MiniRankingDeckEdit, (System.Action) null, (System.Action) null));
    yield return (object) null;
  }

  /// <summary>
  /// Builds the slot groups and wires every list callback. It needs parties_, decks_ and
  /// dontSelectItem_ filled, which is why it runs from the load callback.
  /// </summary>
  public void setup(SummonMonsterDeckEdit.DeckType type)
  {
    // MiniRanking asks the option for the slot count. Otherwise, when the map's owner is the
    // player's own user, the count comes from the grade table for the current grade of the named
    // building; in every other case the option decides.
    this.deckSlotCount_ = summonMonsterCache.deckSlotMax;
    this.deckTableAccessor_ = Singleton<Deck_building_gradeTableAccessor>.Instance;
    if (type == SummonMonsterDeckEdit.DeckType.MiniRanking)
      this.deckSlotCount_ = this.option_.getSlotCnt(this.cache_);
    else if ((Object) PoliticMap.Instance != (Object) null && (object) PoliticMap.Instance.OwnerUser == (object) UserDataHolder.Own)
      this.deckSlotCount_ = (int) this.deckTableAccessor_.getDeck_slot(PoliticMap.Instance.BuildingManager.getGradeMaxByBuildingId("bld1_016").CurGrade.ToString());
    else
      this.deckSlotCount_ = this.option_.getSlotCnt(this.cache_);
    GameObject slotGroupPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterDeckEditSlots");
    GameObject animaSlotPrefab = this.getAnimaSlotPrefab();
    this.movePositionForDeckAnima();
    // One group per option deck count; later loops index groups_, parties_ and decks_ with the
    // same index, so these counts must agree.
    this.groups_ = new SummonMonsterListPage.SlotGroup[this.option_.DeckCount];
    for (int id = 0; id < this.option_.DeckCount; ++id)
    {
      GameObject slotGroupObj = Object.Instantiate<GameObject>(slotGroupPrefab);
      // Appends the deck index so each group object has its own name, for example a suffix of "_0"
      // for the first deck.
      slotGroupObj.name = StringUtil.replaceClone(slotGroupObj.name) + "_" + (object) id;
      SummonMonsterListPage.SlotGroup slotGroup = new SummonMonsterListPage.SlotGroup();
      slotGroup.id_ = id;
      slotGroup.slots_ = slotGroupObj.GetComponentsInChildren<SummonMonsterScrollItemSlot>();
      slotGroup.dropMaskObj_ = ((Component) slotGroupObj.transform.FindChild("deckSlotMask")).gameObject;
      // With anima enabled, an anima button goes under animaSlotPos, the drop mask grows by 96 and
      // each slot moves left by 48 to make room; animaSlot_ stays unset otherwise.
      if (this.option_.CanSetAnima)
      {
        GameObject animaSlotObj = Object.Instantiate<GameObject>(animaSlotPrefab);
        animaSlotObj.transform.parent = ((Component) slotGroupObj.transform.FindChild("animaSlotPos")).gameObject.transform;
        animaSlotObj.transform.localPosition = Vector3.zero;
        animaSlotObj.name = StringUtil.replaceClone(animaSlotObj.name);
        slotGroup.animaSlot_ = animaSlotObj.GetComponent<AnimaSlotBtn>();
        slotGroup.dropMaskObj_.GetComponent<UIButton>().width += 96f;
        for (int index = 0; index < slotGroup.slots_.Length; ++index)
          ((Component) slotGroup.slots_[index]).gameObject.transform.localPosition += Vector3.left * 48f;
        slotGroup.animaSlot_.Setup(this.option_.getAnimaId(this.cache_, id), this.option_.getSkillSetId(this.cache_, id), this.bg_.transform, -600f, (System.Action) null, AnimaSelectInDeckWindow.CalledFrom.DeckEdit);
        slotGroup.animaSlot_.setUnselectable(this.option_.getAnimaUnselectableType());
      }
      // The callback given to setSlot clears any slot selection, closes the slot menu and opens
      // the upgrade prompt for that slot index.
      slotGroup.setSlot(this.deckSlotCount_, (System.Action<int>) (index =>
      {
        if ((Object) this.group_.SelectItem != (Object) null)
        {
          this.group_.SelectItem.setMarker((string) null, -1, -1);
          this.group_.SelectItem = (SummonMonsterScrollItem) null;
        }
        this.group_.SlotMenu.close();
        this.openPleaseUpgradeWindow(index);
      }), -1);
      slotGroup.setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);
      this.groups_[id] = slotGroup;
      UIListItemContainer slotGroupContainer = slotGroupObj.GetComponent<UIListItemContainer>();
      // Adding groups in deck order makes the scroll list index equal the deck index, which the
      // snap handler in setIndexGauge turns into a deck id by adding one.
      this.scrollList_.AddItem((IUIListObject) slotGroupContainer);
    }
    this.setupListPage(true, this.option_.CostSortIndex);
    this.dontSelectListIcon_ = new Dictionary<int, summonMonsterStatus>();
    // Each forbidden Id is marked once: the ContainsKey check skips later reasons for the same Id,
    // so the first reason met in enumeration order is the one shown.
    using (Dictionary<summonMonsterCache.UnSelectableType, List<int>>.Enumerator enumerator = this.dontSelectItem_.GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> unselectableEntry = enumerator.Current;
        using (List<int>.Enumerator monsterIdEnumerator = unselectableEntry.Value.GetEnumerator())
        {
          while (monsterIdEnumerator.MoveNext())
          {
            int monsterId = monsterIdEnumerator.Current;
            if (!this.dontSelectListIcon_.ContainsKey(monsterId))
            {
              summonMonsterStatus monsterStatus = this.cache_.getMonsterStatus(monsterId);
              this.dontSelectListIcon_.Add(monsterId, monsterStatus);
              SummonMonsterScrollItem scrollItem = this.list_.getScrollItem(monsterStatus);
              if ((Object) scrollItem != (Object) null)
                scrollItem.setUnselectable(unselectableEntry.Key, null);
            }
          }
        }
      }
    }
    this.panels_.clear();
    // The tab callback acts only when its second argument is true, then switches to that one-based
    // deck.
    this.panels_.Callback = (System.Action<int, bool>) ((arg1, arg2) =>
    {
      if (!arg2)
        return;
      this.selectingDeckId_ = arg1;
      this.changeDeck();
    });
    for (int index = 0; index < this.decks_.Count; ++index)
    {
      this.panels_.setDeckName(index + 1, this.decks_[index].Name);
      // GuildBattle decks get color index+2, GuildTournament gives the first deck color 1 and the
      // others index+3, MiniRanking uses the panel defaults, and other types keep the stored
      // color. For example, GuildTournament deck 2 (index 1) gets color 4.
      switch (type)
      {
        case SummonMonsterDeckEdit.DeckType.GuildBattle:
          this.panels_.setDeckColor(index + 1, index + 2, false);
          break;
        case SummonMonsterDeckEdit.DeckType.GuildTournament:
          if (index == 0)
          {
            this.panels_.setDeckColor(index + 1, index + 1, false);
            break;
          }
          this.panels_.setDeckColor(index + 1, index + 3, false);
          break;
        case SummonMonsterDeckEdit.DeckType.MiniRanking:
          this.panels_.setDeckColor(index + 1, this.panels_.getDefaultColor(index + 1), false);
          break;
        default:
          this.panels_.setDeckColor(index + 1, this.panels_.getDeckColor(index + 1), false);
          break;
      }
      // Masked decks get a clear black overlay with the option's message. Their anima button is
      // disabled for guild types and shown empty otherwise, and both paths read animaSlot_.
      if (this.option_.isMask(this.cache_, index, this.guildBattleId_))
      {
        this.groups_[index].setMask(true);
        this.groups_[index].setMaskOption((Color) ColorTmp.ClearBlack, this.option_.getMaskMessage(index), false);
        if (type == SummonMonsterDeckEdit.DeckType.GuildBattle || type == SummonMonsterDeckEdit.DeckType.GuildTournament)
          this.groups_[index].animaSlot_.SetDisableBtnAction();
        else
          this.groups_[index].animaSlot_.DisplayEmpty();
      }
      else
        this.groups_[index].setMask(false);
    }
    // Starts on the first deck; selectingDeckId_ is still 1 here, so both point at deck 1.
    this.group_ = this.groups_[0];
    this.panels_.selectTab(this.selectingDeckId_);
    this.deckMonsterListIcon_ = new Dictionary<int, summonMonsterStatus>();
    // With ContainOtherDeck only the deck in view is registered and drawn, and index 0 matches
    // deck 1. Otherwise every deck is registered and drawn, so list items show which deck holds
    // each monster.
    if (this.option_.ContainOtherDeck)
    {
      List<summonMonsterStatus> party = this.parties_[this.selectingDeckId_ - 1];
      for (int index = 0; index < party.Count; ++index)
      {
        if (party[index] != null)
          this.deckMonsterListIcon_.Add(party[index].Id, party[index]);
      }
      this.setDeckMonster(0);
    }
    else
    {
      int partyCount = this.parties_.Count;
      for (int index1 = 0; index1 < partyCount; ++index1)
      {
        List<summonMonsterStatus> parties = this.parties_[index1];
        int memberCount = parties.Count;
        for (int index2 = 0; index2 < memberCount; ++index2)
        {
          summonMonsterStatus summonMonsterStatus = parties[index2];
          if (summonMonsterStatus != null)
            this.deckMonsterListIcon_.Add(summonMonsterStatus.Id, summonMonsterStatus);
        }
        this.setDeckMonster(index1);
      }
    }
    this.scrollList_.UpdateCamera();
    this.scrollList_.RepositionItems();
    this.scrollList_.ScrollToItem(0, 0.1f);
    // Tapping outside a slot menu re-taps group_'s current selection, which tapGroupItem treats as
    // a second tap and deselects.
    for (int index = 0; index < this.groups_.Length; ++index)
      this.groups_[index].SlotMenu.TapOutClosedCallback = (System.Action) (() => this.tapGroupItem(index, this.group_.SelectItem, (GameObject) null));
    // In the same way, tapping outside the list menu re-taps the list selection and deselects it.
    this.listMenu_.TapOutClosedCallback = (System.Action) (() => this.tapListItem(this.ListSelectItem, (GameObject) null));
    if ((Object) this.customWindow_ != (Object) null)
      this.customWindow_.setup();
    // For each item in the container passed to switchItemCallback_, it re-applies the in-deck
    // marker. It then applies the first unselectable reason whose setUnselectable call returns
    // true.
    System.Action<IUIListObject, int> action = (System.Action<IUIListObject, int>) ((obj, id) =>
    {
      SummonMonsterScrollContainer scrollContainer = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();
      for (int index1 = 0; index1 < scrollContainer.ScrollItems.Count; ++index1)
      {
        SummonMonsterScrollItem scrollItem = scrollContainer.ScrollItems[index1];
        if (this.option_.ContainOtherDeck)
        {
          List<summonMonsterStatus> parties = this.parties_[this.selectingDeckId_ - 1];
          for (int index2 = 0; index2 < parties.Count; ++index2)
          {
            if (parties[index2] != null && parties[index2].Id == scrollItem.Status.Id)
            {
              scrollItem.setInDeck(false, -1, -1);
              break;
            }
          }
        }
        else
        {
          for (int index2 = 0; index2 < this.groups_.Length; ++index2)
          {
            foreach (SummonMonsterScrollItemSlot scrollItemSlot in this.groups_[index2].slots_)
            {
              if ((Object) scrollItemSlot.MonsterItem != (Object) null && scrollItemSlot.MonsterItem.Status != null && scrollItemSlot.MonsterItem.Status.Id == scrollItem.Status.Id)
                scrollItem.setInDeck(false, index2 + 1, this.option_.getIndexSetInDeckColor(index2));
            }
          }
        }
        using (Dictionary<summonMonsterCache.UnSelectableType, List<int>>.Enumerator enumerator = this.dontSelectItem_.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> current = enumerator.Current;
            if (current.Value.Contains(scrollItem.Status.Id) && scrollItem.setUnselectable(current.Key, null))
              break;
          }
        }
      }
    });
    this.list_.switchItemCallback_ = action;
    HudUtil.setButtonDelegate(this.costButton_, "nt_sys_000", new System.Action(this.openCostInfoWindow), false);
    HudUtil.setButtonDelegate(this.toCustomWin_, "nt_sys_000", new System.Action(this.openCustomWindow), false);
  }

  /// <summary>
  /// Gauge pages equal the deck count. Tapping a page scrolls to that group, and the snap delegate
  /// links scrolling to deck selection.
  /// </summary>
  private void setIndexGauge()
  {
    this.indexGauge_.maxPage_ = this.option_.DeckCount;
    this.indexGauge_.setup((System.Action<int>) (index =>
    {
      this.scrollList_.ScrollToItem(index, 0.1f);
      ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
    }), false, true);
    this.scrollList_.AddItemSnappedDelegate((UIScrollList.ItemSnappedDelegate) (item =>
    {
      // Overscroll wraps around: a position below -0.03 jumps to the last group, and one above
      // 1.03 jumps to the first. Only a snap inside that range changes the deck.
      if ((double) this.scrollList_.ScrollPosition <= -0.0299999993294477)
      {
        this.scrollList_.ScrollListTo(0.0f);
        this.scrollList_.ScrollToItem(this.scrollList_.Count - 1, 0.1f);
      }
      else if ((double) this.scrollList_.ScrollPosition >= 1.02999997138977)
      {
        this.scrollList_.ScrollListTo(1f);
        this.scrollList_.ScrollToItem(0, 0.1f);
      }
      else
      {
        this.removeSelectStatus();
        this.indexGauge_.Index = item.Index;
        // The snapped index is zero-based and the deck id is one more; for example, item 2 selects
        // deck 3.
        this.selectingDeckId_ = item.Index + 1;
        this.panels_.changePanel(this.selectingDeckId_);
        this.changeDeck();
      }
    }));
  }

  /// <summary>
  /// Does nothing on masked decks. Otherwise it finds the first grade key whose slot count equals
  /// index+1 and shows that grade in a one-button window.
  /// </summary>
  private void openPleaseUpgradeWindow(int index)
  {
    if (this.option_.isMask(this.cache_, this.selectingDeckId_ - 1, this.guildBattleId_))
      return;
    // Stays 0 when no grade gives that count; for example, index 4 looks for a grade with 5 slots.
    // int.Parse expects the matching key to be numeric.
    int unlockGrade = 0;
    foreach (string key in this.deckTableAccessor_.Keys)
    {
      if ((int) this.deckTableAccessor_.getDeck_slot(key) == index + 1)
      {
        unlockGrade = int.Parse(key);
        break;
      }
    }
    this.soundPlayer_.sePlay("nt_sys_000");
    commonWindow.pushOneButtonWindow(this.msgTable_.getMessage("WindowMsg_142_Title"), StringUtil.format(this.msgTable_.getMessage("WindowMsg_142_Body"), new object[1]
    {
      (object) unlockGrade
    }), this.msgTable_.getMessage("WindowMsg_OK"), null, null, 0.0f, null, true, false);
  }

  /// <summary>
  /// Draws one deck's party into its group for the first deckSlotCount_ slots, skipping slots
  /// without a MonsterItem. The party list must have at least deckSlotCount_ entries.
  /// </summary>
  private void setDeckMonster(int index)
  {
    List<summonMonsterStatus> party = this.parties_[index];
    bool masked = this.option_.isMask(this.cache_, index, this.guildBattleId_);
    for (int index1 = 0; index1 < this.deckSlotCount_; ++index1)
    {
      if ((Object) this.groups_[index].slots_[index1].MonsterItem != (Object) null)
      {
        // Both branches set the slot, but only registered monsters also mark their list item: with
        // a deck number and color, or without them under ContainOtherDeck.
        if (party[index1] != null && this.deckMonsterListIcon_.ContainsKey(party[index1].Id))
        {
          this.groups_[index].slots_[index1].set(party[index1], this.list_.ParamviewType, true);
          SummonMonsterScrollItem scrollItem = this.list_.getScrollItem(party[index1]);
          if ((Object) scrollItem != (Object) null)
          {
            if (this.option_.ContainOtherDeck)
              scrollItem.setInDeck(false, -1, -1);
            else
              scrollItem.setInDeck(false, index + 1, this.option_.getIndexSetInDeckColor(index));
          }
        }
        else
          this.groups_[index].slots_[index1].set(party[index1], this.list_.ParamviewType, true);
        // Masked decks switch off each slot's collider so it cannot be tapped or dragged.
        if (masked)
          this.groups_[index].slots_[index1].MonsterItem.GetComponent<Collider>().enabled = false;
      }
    }
  }

  /// <summary>
  /// Sums the option's cost for every filled slot of group_, stores the total in nowCost_, and
  /// paints the widget that matches ShowCostType.
  /// </summary>
  private void setCostText()
  {
    if (!this.option_.ShowCost)
      return;
    int totalCost = 0;
    MonsterTableAccessor instance = Singleton<MonsterTableAccessor>.Instance;
    for (int index = 0; index < this.group_.slots_.Length; ++index)
    {
      if ((Object) this.group_.slots_[index].MonsterItem != (Object) null && this.group_.slots_[index].MonsterItem.Status != null)
        totalCost += this.option_.getCost(instance, this.group_.slots_[index].MonsterItem.Status.MonsterId);
    }
    this.nowCost_ = totalCost;
    Color color = Color.white;
    string str = string.Empty;
    UIButton uiButton = (UIButton) null;
    switch (this.option_.ShowCostType)
    {
      case DeckEditOption.CostType.DispOnly:
        uiButton = this.costObj_;
        // DispOnly with a negative maximum shows the unlimited text in white. Otherwise the text
        // turns red only when the total exceeds the maximum: with a maximum of 20, a total of 20
        // is white and 21 is red.
        if (this.maxCost_ < 0)
        {
          color = Color.white;
          str = StringUtil.format(this.msgTable_.getMessage("SystemMsg_DeckEditConfirmCost"), new object[2]
          {
            (object) totalCost,
            (object) this.msgTable_.getMessage("MiniRankingMsg_Unlimit")
          });
          break;
        }
        color = this.maxCost_ >= totalCost ? Color.white : Color.red;
        str = StringUtil.format(this.msgTable_.getMessage("SystemMsg_DeckEditConfirmCost"), new object[2]
        {
          (object) totalCost,
          (object) this.maxCost_
        });
        break;
      case DeckEditOption.CostType.InfoButton:
        uiButton = this.costButton_;
        // InfoButton is grey when the total is 0 or has reached the maximum, and green otherwise;
        // with a maximum of 30, totals 0 and 30 are grey and 12 is green.
        color = totalCost == 0 || this.maxCost_ <= totalCost ? SummonMonsterDeckEdit.cost_grey : SummonMonsterDeckEdit.cost_green;
        str = StringUtil.format("{0}/{1}", (object) totalCost, (object) this.maxCost_);
        break;
    }
    // Any other cost type leaves uiButton null, so nothing is painted.
    if (!((Object) uiButton != (Object) null))
      return;
    uiButton.spriteText.Color = color;
    uiButton.Text = str;
  }

  /// <summary>
  /// Closes the list menu. A still-selected slot gets its menu reset to Remove, or to no button
  /// when it is empty, because with no list item chosen Set or Change can't apply.
  /// </summary>
  private void removeSelectStatus()
  {
    this.listMenuClose();
    if (!((Object) this.group_.SelectItem != (Object) null))
      return;
    if (this.group_.SelectItem.Status == null)
      this.group_.SlotMenu.setButton(false, string.Empty, (System.Action) null);
    else
      this.group_.SlotMenu.setButton(true, this.msgTable_.getMessage("SystemMsg_Remove"), new System.Action(this.removeDeckItem));
  }

  /// <summary>
  /// Clears the old deck's slot selection, switches group_ to selectingDeckId_ and recomputes the
  /// cost for the new deck.
  /// </summary>
  private void changeDeck()
  {
    if ((Object) this.group_.SelectItem != (Object) null)
    {
      this.group_.SelectItem.setMarker((string) null, -1, -1);
      this.group_.SlotMenu.close();
    }
    this.group_.SelectItem = (SummonMonsterScrollItem) null;
    this.group_ = this.groups_[this.selectingDeckId_ - 1];
    // With ContainOtherDeck, the previous deck's list markers are cleared, the registry is rebuilt
    // from the new deck's party and that deck is redrawn. Without it, setup already drew every
    // deck.
    if (this.option_.ContainOtherDeck)
    {
      using (Dictionary<int, summonMonsterStatus>.Enumerator enumerator = this.deckMonsterListIcon_.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          KeyValuePair<int, summonMonsterStatus> current = enumerator.Current;
          SummonMonsterScrollItem scrollItem = this.list_.getScrollItem(current.Value.Id);
          if ((Object) scrollItem != (Object) null)
            scrollItem.setOutSelect();
        }
      }
      this.deckMonsterListIcon_ = new Dictionary<int, summonMonsterStatus>();
      List<summonMonsterStatus> party = this.parties_[this.selectingDeckId_ - 1];
      for (int index = 0; index < party.Count; ++index)
      {
        if (party[index] != null)
          this.deckMonsterListIcon_.Add(party[index].Id, party[index]);
      }
      this.setDeckMonster(this.selectingDeckId_ - 1);
    }
    this.setCostText();
  }

  protected override void pageMove()
  {
    this.removeSelectStatus();
  }

  /// <summary>
  /// After the list re-sorts, each filled slot is redrawn and re-registered, its list item is
  /// re-marked, and then the forbidden marks are applied again. Indexer assignment overwrites an
  /// existing Id instead of throwing.
  /// </summary>
  protected override void sortCallBack()
  {
    this.removeSelectStatus();
    if (this.option_.ContainOtherDeck)
    {
      foreach (SummonMonsterScrollItemSlot scrollItemSlot in this.group_.slots_)
      {
        if ((Object) scrollItemSlot.MonsterItem != (Object) null && scrollItemSlot.MonsterItem.Status != null)
        {
          scrollItemSlot.set(scrollItemSlot.MonsterItem.Status, this.list_.ParamviewType, true);
          this.deckMonsterListIcon_[scrollItemSlot.MonsterItem.Status.Id] = scrollItemSlot.MonsterItem.Status;
          SummonMonsterScrollItem scrollItem = this.list_.getScrollItem(scrollItemSlot.MonsterItem.Status);
          if ((Object) scrollItem != (Object) null)
            scrollItem.setInDeck(false, -1, -1);
        }
      }
    }
    else
    {
      for (int index1 = 0; index1 < this.groups_.Length; ++index1)
      {
        foreach (SummonMonsterScrollItemSlot scrollItemSlot in this.groups_[index1].slots_)
        {
          if ((Object) scrollItemSlot.MonsterItem != (Object) null && scrollItemSlot.MonsterItem.Status != null)
          {
            scrollItemSlot.set(scrollItemSlot.MonsterItem.Status, this.list_.ParamviewType, true);
            this.deckMonsterListIcon_[scrollItemSlot.MonsterItem.Status.Id] = scrollItemSlot.MonsterItem.Status;
            SummonMonsterScrollItem scrollItem = this.list_.getScrollItem(scrollItemSlot.MonsterItem.Status);
            if ((Object) scrollItem != (Object) null)
              scrollItem.setInDeck(false, index1 + 1, this.option_.getIndexSetInDeckColor(index1));
          }
        }
      }
    }
    using (Dictionary<summonMonsterCache.UnSelectableType, List<int>>.Enumerator unselectableEnumerator = this.dontSelectItem_.GetEnumerator())
    {
      while (unselectableEnumerator.MoveNext())
      {
        KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> current = unselectableEnumerator.Current;
        using (List<int>.Enumerator monsterIdEnumerator = current.Value.GetEnumerator())
        {
          while (monsterIdEnumerator.MoveNext())
          {
            int monsterId = monsterIdEnumerator.Current;
            SummonMonsterScrollItem scrollItem = this.list_.getScrollItem(this.cache_.getMonsterStatus(monsterId));
            if ((Object) scrollItem != (Object) null)
              scrollItem.setUnselectable(current.Key, null);
          }
        }
      }
    }
  }

  /// <summary>
  /// Tapping the selected list item again deselects it and restores the slot menu. Tapping a
  /// different one selects it; if a slot is also selected, the slot menu then offers Set for an
  /// empty slot or Change for a filled one, and confirming pairs both selections in changeDeckItem.
  /// </summary>
  protected override void tapListItem(SummonMonsterScrollItem item, GameObject dropObject)
  {
    if ((Object) item == (Object) null || item.Status == null)
      return;
    if ((Object) this.ListSelectItem != (Object) null)
    {
      this.ListSelectItem.setMarker((string) null, -1, -1);
      if (this.ListSelectItem.Status.Id == item.Status.Id)
      {
        this.ListSelectItem = (SummonMonsterScrollItem) null;
        this.listMenu_.close();
        this.soundPlayer_.sePlay("nt_sys_001");
        if ((Object) this.group_.SelectItem != (Object) null)
        {
          if (this.group_.SelectItem.Status == null)
            this.group_.SlotMenu.setButton(false, string.Empty, (System.Action) null);
          else
            this.group_.SlotMenu.setButton(true, this.msgTable_.getMessage("SystemMsg_Remove"), new System.Action(this.removeDeckItem));
        }
        return;
      }
    }
    this.listMenu_.open(item, item.Status);
    this.listMenu_.setButton(false, string.Empty, (System.Action) null);
    if ((Object) this.group_.SelectItem != (Object) null)
    {
      if (this.group_.SelectItem.Status == null)
        this.group_.SlotMenu.setButton(true, this.msgTable_.getMessage("SystemMsg_Set"), new System.Action(this.changeDeckItem));
      else
        this.group_.SlotMenu.setButton(true, this.msgTable_.getMessage("SystemMsg_Change"), new System.Action(this.changeDeckItem));
    }
    item.setMarker(string.Empty, -1, -1);
    this.ListSelectItem = item;
    this.soundPlayer_.sePlay("nt_sys_000");
  }

  /// <summary>
  /// The drop mask stays visible only while a list item is dragged; droppedListItem hides it.
  /// </summary>
  protected override void dragStartListItem(SummonMonsterScrollItem item, GameObject dropObject)
  {
    this.dragStart(item);
    this.dropListMaskObj_.SetActive(true);
  }

  /// <summary>
  /// A drop counts only on a tappable slot of group_. It then selects both items and runs
  /// changeDeckItem, as if Set or Change had been pressed; other drops just play the cancel sound.
  /// </summary>
  protected override void droppedListItem(SummonMonsterScrollItem item, GameObject dropObject)
  {
    this.dropped(item);
    this.dropListMaskObj_.SetActive(false);
    if ((Object) dropObject == (Object) null || (Object) dropObject.GetComponent<SummonMonsterScrollItem>() == (Object) null)
    {
      this.soundPlayer_.sePlay("nt_sys_001");
    }
    else
    {
      SummonMonsterScrollItem component = dropObject.GetComponent<SummonMonsterScrollItem>();
      if (this.group_.slotsIndex(component) < 0 || !component.CanTap)
      {
        this.soundPlayer_.sePlay("nt_sys_001");
      }
      else
      {
        this.soundPlayer_.sePlay("nt_sys_000");
        this.group_.SelectItem = component;
        this.ListSelectItem = item;
        this.changeDeckItem();
      }
    }
  }

  /// <summary>
  /// Works like tapListItem for slots. A second tap deselects; otherwise the menu offers Remove
  /// when no list item is chosen, or Set or Change when one is. groupIndex is not read.
  /// </summary>
  protected override void tapGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
  {
    if ((Object) item == (Object) null)
      return;
    if ((Object) this.group_.SelectItem != (Object) null)
    {
      this.group_.SelectItem.setMarker((string) null, -1, -1);
      if ((Object) this.group_.SelectItem == (Object) item)
      {
        this.soundPlayer_.sePlay("nt_sys_001");
        this.group_.SelectItem = (SummonMonsterScrollItem) null;
        this.group_.SlotMenu.close();
        return;
      }
    }
    this.group_.SlotMenu.open(item, item.Status);
    if ((Object) this.ListSelectItem == (Object) null)
    {
      if (item.Status == null)
        this.group_.SlotMenu.setButton(false, string.Empty, (System.Action) null);
      else
        this.group_.SlotMenu.setButton(true, this.msgTable_.getMessage("SystemMsg_Remove"), new System.Action(this.removeDeckItem));
    }
    else if (item.Status == null)
      this.group_.SlotMenu.setButton(true, this.msgTable_.getMessage("SystemMsg_Set"), new System.Action(this.changeDeckItem));
    else
      this.group_.SlotMenu.setButton(true, this.msgTable_.getMessage("SystemMsg_Change"), new System.Action(this.changeDeckItem));
    item.setMarker(string.Empty, -1, -1);
    this.group_.SelectItem = item;
    this.soundPlayer_.sePlay("nt_sys_000");
  }

  protected override void dragStartGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
  {
    this.dragStart(item);
  }

  /// <summary>
  /// Drops that start from a group other than the one the gauge shows are ignored. A drop outside
  /// any item removes the dragged monster from its slot.
  /// </summary>
  protected override void droppedGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
  {
    this.dropped(item);
    if (groupIndex != this.indexGauge_.Index)
      return;
    if ((Object) dropObject == (Object) null || (Object) dropObject.GetComponent<SummonMonsterScrollItem>() == (Object) null)
    {
      this.removeDeckItem(item, dropObject);
      this.soundPlayer_.sePlay("nt_sys_001");
    }
    else
    {
      this.soundPlayer_.sePlay("nt_sys_000");
      this.ListSelectItem = dropObject.GetComponent<SummonMonsterScrollItem>();
      // Dropping onto another slot of the same deck moves or swaps through changeDeckItem(int).
      int droppedSlotIndex = this.group_.slotsIndex(this.ListSelectItem);
      if (droppedSlotIndex >= 0)
      {
        this.group_.SelectItem = item;
        this.changeDeckItem(droppedSlotIndex);
      }
      else
      {
        // Dropping onto a slot of a neighbouring deck does nothing. Dropping onto a list monster
        // that is already registered or forbidden removes the dragged monster; any other list
        // monster replaces it.
        int index = this.selectingDeckId_ - 1;
        if (index > 0 && this.groups_[index - 1].slotsIndex(this.ListSelectItem) >= 0 || index < this.groups_.Length - 1 && this.groups_[index + 1].slotsIndex(this.ListSelectItem) >= 0)
          return;
        if (this.deckMonsterListIcon_.ContainsKey(this.ListSelectItem.Status.Id) || this.dontSelectListIcon_.ContainsKey(this.ListSelectItem.Status.Id))
        {
          this.removeDeckItem(item, dropObject);
          this.ListSelectItem = (SummonMonsterScrollItem) null;
        }
        else
        {
          this.group_.SelectItem = item;
          this.changeDeckItem();
        }
      }
    }
  }

  private void removeDeckItem(SummonMonsterScrollItem item, GameObject droppedTarget)
  {
    this.group_.SelectItem = item;
    this.removeDeckItem();
  }

  /// <summary>
  /// Empties the selected slot: it clears the list marker, unregisters the Id, clears the widget,
  /// nulls the parties_ entry and writes -1 to the option's deck. group_.SelectItem must be a
  /// filled slot of group_.
  /// </summary>
  private void removeDeckItem()
  {
    int index = this.group_.slotsIndex(this.group_.SelectItem);
    SummonMonsterScrollItem scrollItem = this.list_.getScrollItem(this.group_.slots_[index].MonsterItem.Status);
    if ((Object) scrollItem != (Object) null)
      scrollItem.setOutSelect();
    this.deckMonsterListIcon_.Remove(this.group_.SelectItem.Status.Id);
    this.group_.slots_[index].MonsterItem.setMarker((string) null, -1, -1);
    this.group_.slots_[index].remove();
    // parties_ and the option are updated at the same slot index so the saved deck matches what is
    // shown.
    this.parties_[this.selectingDeckId_ - 1][index] = (summonMonsterStatus) null;
    this.option_.setDeck(this.cache_, this.selectingDeckId_ - 1, index, -1);
    this.group_.SelectItem = (SummonMonsterScrollItem) null;
    this.group_.SlotMenu.close();
    this.setCostText();
  }

  /// <summary>
  /// Puts ListSelectItem into the selected slot. Any occupant first loses its list marker and
  /// registry entry; then the widget, marker, registry, parties_, option and cost are updated, and
  /// both selections are cleared.
  /// </summary>
  private void changeDeckItem()
  {
    int index = this.group_.slotsIndex(this.group_.SelectItem);
    if (index < 0)
      return;
    if (this.group_.SelectItem.Status != null)
    {
      SummonMonsterScrollItem scrollItem = this.list_.getScrollItem(this.group_.slots_[index].MonsterItem.Status);
      if ((Object) scrollItem != (Object) null)
        scrollItem.setOutSelect();
      this.deckMonsterListIcon_.Remove(this.group_.slots_[index].MonsterItem.Status.Id);
    }
    this.group_.slots_[index].MonsterItem.setMarker((string) null, -1, -1);
    this.group_.slots_[index].set(this.ListSelectItem, this.list_.ParamviewType);
    if (this.option_.ContainOtherDeck)
      this.ListSelectItem.setInDeck(false, -1, -1);
    else
      this.ListSelectItem.setInDeck(false, this.selectingDeckId_, this.option_.getIndexSetInDeckColor(this.selectingDeckId_ - 1));
    // Dictionary.Add requires this Id not to be registered yet.
    this.deckMonsterListIcon_.Add(this.ListSelectItem.Status.Id, this.ListSelectItem.Status);
    this.parties_[this.selectingDeckId_ - 1][index] = this.ListSelectItem.Status;
    this.option_.setDeck(this.cache_, this.selectingDeckId_ - 1, index, this.ListSelectItem.Status.Id);
    this.setCostText();
    this.group_.SelectItem = (SummonMonsterScrollItem) null;
    this.ListSelectItem = (SummonMonsterScrollItem) null;
    this.group_.SlotMenu.close();
    this.listMenu_.close();
    InsertEventUIManager instance = Singleton<InsertEventUIManager>.Instance;
    instance.call("deckEditSetChr");
    // deckEditAllSet fires only when all of the first deckSlotCount_ entries are filled; the loop
    // returns at the first empty one.
    List<summonMonsterStatus> parties = this.parties_[this.selectingDeckId_ - 1];
    for (int index1 = 0; index1 < this.deckSlotCount_; ++index1)
    {
      if (parties[index1] == null)
        return;
    }
    instance.call("deckEditAllSet");
  }

  /// <summary>
  /// Moves or swaps within one deck, from the selected slot to the slot it was dropped on. The
  /// registry stays unchanged because the same monsters remain in the deck.
  /// </summary>
  private void changeDeckItem(int gropDroppedIndex)
  {
    int index = this.group_.slotsIndex(this.group_.SelectItem);
    if (index < 0)
      return;
    // A null status means the target slot is empty, so the monster moves and its old slot becomes
    // empty.
    if (this.ListSelectItem.Status == null)
    {
      this.option_.setDeck(this.cache_, this.selectingDeckId_ - 1, index, -1);
      this.option_.setDeck(this.cache_, this.selectingDeckId_ - 1, gropDroppedIndex, this.group_.SelectItem.Status.Id);
      this.group_.slots_[gropDroppedIndex].set(this.group_.slots_[index].MonsterItem.Status, this.list_.ParamviewType, true);
      this.group_.slots_[index].remove();
      this.parties_[this.selectingDeckId_ - 1][gropDroppedIndex] = this.parties_[this.selectingDeckId_ - 1][index];
      this.parties_[this.selectingDeckId_ - 1][index] = (summonMonsterStatus) null;
    }
    else
    {
      // Otherwise the two statuses swap. For example, with A in slot 0 and B in slot 2, dragging A
      // onto slot 2 leaves B in 0 and A in 2, and setDeck writes B's Id at 0 and A's Id at 2.
      summonMonsterStatus droppedSlotStatus = this.group_.slots_[gropDroppedIndex].MonsterItem.Status;
      summonMonsterStatus selectedSlotStatus = this.group_.slots_[index].MonsterItem.Status;
      this.group_.slots_[index].set(droppedSlotStatus, this.list_.ParamviewType, true);
      this.group_.slots_[gropDroppedIndex].set(selectedSlotStatus, this.list_.ParamviewType, true);
      this.parties_[this.selectingDeckId_ - 1][index] = droppedSlotStatus;
      this.parties_[this.selectingDeckId_ - 1][gropDroppedIndex] = selectedSlotStatus;
      this.option_.setDeck(this.cache_, this.selectingDeckId_ - 1, index, droppedSlotStatus.Id);
      this.option_.setDeck(this.cache_, this.selectingDeckId_ - 1, gropDroppedIndex, selectedSlotStatus.Id);
    }
    this.group_.SelectItem = (SummonMonsterScrollItem) null;
    this.ListSelectItem = (SummonMonsterScrollItem) null;
    this.group_.SlotMenu.close();
    this.listMenu_.close();
    this.setCostText();
  }

  /// <summary>
  /// The chosen color is applied locally right away. A new name goes to the cache only when it
  /// differs, with a connecting panel shown until the result callback hides it.
  /// </summary>
  private void openCustomWindow()
  {
    this.soundPlayer_.sePlay("nt_sys_000");
    this.customWindow_.open(this.decks_[this.selectingDeckId_ - 1].Name, this.panels_.getDeckColor(this.selectingDeckId_), (System.Action<int, string>) ((colorId, newName) =>
    {
      // A negative colorId returns without changing anything.
      if (colorId < 0)
        return;
      this.panels_.setDeckColor(this.selectingDeckId_, colorId, true);
      this.panels_.clear();
      this.panels_.selectTab(this.selectingDeckId_);
      string deckName = this.decks_[this.selectingDeckId_ - 1].Name;
      if (deckName == newName)
        return;
      ServiceLocator<ConnectingPanel>.Instance.onEnable(ConnectingPanel.PanelType.Connecting);
      this.cache_.setDeckName(deckName, newName, (System.Action<summonMonsterCache.ChangeNameResult, string>) ((res, str) =>
      {
        switch (res)
        {
          case summonMonsterCache.ChangeNameResult.Success:
            // On success the tab shows the string returned by the cache, while decks_ stores
            // newName as typed.
            this.panels_.setDeckName(this.selectingDeckId_, str);
            this.decks_[this.selectingDeckId_ - 1].Name = newName;
            commonWindow.pushNameEditConfirmOneButton(this.msgTable_.getMessage("WindowMsg_062_Title"), this.msgTable_.getMessage("WindowMsg_062_Body"), newName, "OK", null, null, 0.0f, null);
            break;
          case summonMonsterCache.ChangeNameResult.NoWord:
            commonWindow.pushOneButtonWindow(this.msgTable_.getMessage("WindowMsg_167_Title"), StringUtil.format(this.msgTable_.getMessage("WindowMsg_167_Body"), new object[1]
            {
              (object) newName
            }), "OK", null, null, 0.0f, null, true, false);
            break;
          case summonMonsterCache.ChangeNameResult.ContainSameName:
            commonWindow.pushOneButtonWindow(this.msgTable_.getMessage("WindowMsg_063_Title"), this.msgTable_.getMessage("WindowMsg_063_Body"), "OK", null, null, 0.0f, null, true, false);
            break;
          case summonMonsterCache.ChangeNameResult.NgWord:
            commonWindow.pushOneButtonWindow(this.msgTable_.getMessage("WindowMsg_064_Title"), this.msgTable_.getMessage("WindowMsg_064_Body"), "OK", null, null, 0.0f, null, true, false);
            break;
          case summonMonsterCache.ChangeNameResult.OverLength:
            commonWindow.pushOneButtonWindow("changeDeckName", "names over length", "OK", null, null, 0.0f, null, true, false);
            break;
        }
        ServiceLocator<ConnectingPanel>.Instance.onDisable();
      }));
    }));
  }

  private void openCostOverWindow()
  {
    commonWindow.pushOneButtonWindow(this.msgTable_.getMessage(this.option_.CostOverWindowTitle), this.msgTable_.getMessage(this.option_.CostOverWindowBody), this.msgTable_.getMessage("WindowMsg_OK"), null, null, 0.0f, null, true, false);
  }

  /// <summary>
  /// The bonus is floor(max/now × CostBonusRate × 100), capped at CostBonusLimit. For example, max
  /// 30, total 20 and rate 1.0 give 150. It stays 100 when the total is 0 or not below the maximum.
  /// </summary>
  private void openCostInfoWindow()
  {
    int bonusPercent = 100;
    if (this.nowCost_ != 0 && this.maxCost_ > this.nowCost_)
    {
      float bonusRate = (float) this.maxCost_ / (float) this.nowCost_ * this.option_.CostBonusRate;
      float flooredPercent = Mathf.Floor(bonusRate * 100f);
      bonusPercent = (int) Mathf.Min(flooredPercent, this.option_.CostBonusLimit);
    }
    commonWindow.pushOneButtonWindow(this.msgTable_.getMessage(this.option_.CostOverWindowTitle), StringUtil.format(this.msgTable_.getMessage(this.option_.CostOverWindowBody), new object[2]{ (object) bonusPercent, (object) bonusPercent }), this.msgTable_.getMessage("WindowMsg_OK"), null, null, 0.0f, null, true, false);
  }

  /// <summary>
  /// Leaving is blocked by the cost-over window while the option reports the deck over maxCost_.
  /// Otherwise the page closes only when it is the forward scene and not already closing.
  /// </summary>
  private void toBack()
  {
    if (this.option_.ShowCost && this.option_.isCostOver(this.cache_, this.maxCost_))
    {
      this.openCostOverWindow();
    }
    else
    {
      if (!this.IsFowardScene || this.isDeleting)
        return;
      this.onDelete((Hashtable) null);
    }
  }

  /// <summary>
  /// Uses the same cost check as toBack, then closes with a close flag in the hashtable and fires
  /// the home event hook.
  /// </summary>
  private void toMap()
  {
    if (this.option_.ShowCost && this.option_.isCostOver(this.cache_, this.maxCost_))
    {
      this.openCostOverWindow();
    }
    else
    {
      Hashtable back = new Hashtable();
      back.Add((object) "close", (object) true);
      this.onDelete(back);
      Singleton<InsertEventUIManager>.Instance.call("deckEditHome");
    }
  }

  /// <summary>
  /// The home-return callback runs even when toMap was stopped by the cost-over window.
  /// </summary>
  private void toMyMap()
  {
    this.toMap();
    System.Action returnHomeCallback = ServiceLocator<PoliticMap>.Instance.Hud.CallbackHolder.ReturnHomeCallback;
    if (returnHomeCallback == null)
      return;
    returnHomeCallback();
  }

  private void pressTab()
  {
    this.soundPlayer_.sePlay("nt_sys_000");
  }

  /// <summary>
  /// Blocks input, starts the save with the anima changes, pops the header, then waits frame by
  /// frame until the save callback clears isSaving_ before freeing the lists. Each slot container
  /// is reparented under this page before its group frees the slots.
  /// </summary>
  protected override IEnumerator onClose()
  {
    ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
    panel.onEnable(ConnectingPanel.PanelType.BlockOnly);
    this.isSaving_ = true;
    this.option_.save(this.cache_, (System.Action) (() => this.isSaving_ = false), this.getHashAnimaInDecks());
    HudMain.Instance.popLayout((System.Action<HudLayoutSwitcher.LayoutEndEvent>) null);
    while (this.isSaving_)
      yield return (object) null;
    this.list_.freeList();
    this.scrollList_.ClearList(false);
    for (int index = 0; index < this.groups_.Length; ++index)
    {
      this.groups_[index].slots_[0].transform.parent.parent = this.transform;
      this.groups_[index].freeSlots();
    }
    HudMain.Instance.popAndroidBackKeyAction(this.androidBackKeyActionId_);
    panel.onDisable();
  }

  private GameObject getAnimaSlotPrefab()
  {
    return !this.option_.CanSetAnima ? (GameObject) null : SceneResources.load<GameObject>("globalAssets.unity3d", "animaSlotBtn");
  }

  /// <summary>
  /// With anima enabled, it widens the viewable area by 96 to match the wider groups and moves each
  /// blocking collider 45 outward on its own side.
  /// </summary>
  private void movePositionForDeckAnima()
  {
    if (!this.option_.CanSetAnima)
      return;
    this.scrollList_.viewableArea.x += 96f;
    this.indexGauge_.moveArrowsCollision(40);
    BoxCollider[] components = this.disableScrollArea_.GetComponents<BoxCollider>();
    int colliderShift = 45;
    for (int index = 0; index < components.Length; ++index)
    {
      if ((double) components[index].center.x < 0.0)
        components[index].center += Vector3.left * (float) colliderShift;
      else
        components[index].center += Vector3.right * (float) colliderShift;
    }
  }

  /// <summary>
  /// Collects changed anima info per deck, keyed by one-based deck number. Decks without changes
  /// are left out, and the table is empty when anima can't be set.
  /// </summary>
  private Hashtable getHashAnimaInDecks()
  {
    Hashtable animaInDecks = new Hashtable();
    if (!this.option_.CanSetAnima)
      return animaInDecks;
    for (int index = 0; index < this.decks_.Count; ++index)
    {
      Hashtable animaInfo = this.groups_[index].animaSlot_.GetChangedAnimaInfo();
      if (animaInfo != null && animaInfo.Count > 0)
        animaInDecks.Add((object) (index + 1), (object) animaInfo);
    }
    return animaInDecks;
  }

  public enum DeckType
  {
    Edit,
    GuildBattle,
    GuildTournament,
    MiniRanking,
  }
}
