/*
 * Drives a paged screen where the player puts monsters into a fixed number of increase slots,
 * starts a timed, paid increase for each one, and can shorten or cancel it. onStart sets up the
 * header and reads the slot limits from the building grade, then setup builds one edit page per
 * slot from the cache and marks the monster list. Taps and drags on the list and the slots move a
 * monster into the current page's slot through changeIncrease. increase, cutTime and cancel then
 * act on that slot through the cache and the server. Every handler works on the page in
 * nowIncreaseId, which the scroll snap callback updates, and endIncrease resets a slot once its
 * timer ends.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;


using Random = UnityEngine.Random;

public class SummonMonsterIncrease : SummonMonsterListPage
{
	/// <summary>
	/// Passed to each group's setSlot during setup; every group is then read only through
	/// slots_[0].
	/// </summary>
	private const int editSlotNum = 1;

	[SerializeField] private GameObject bg_;
	[SerializeField] private UIButton increaseButton_;
	[SerializeField] private UIButton cancelButton_;
	[SerializeField] private UIButton cutTimeButton_;
	[SerializeField] private GameObject cutTimeCost_;
	[SerializeField] private indexGauge indexGauge_;
	[SerializeField] private UIScrollList scrollList_;

	private MessageTableAccessor msgTable_;
	private summonMonsterCache cache_;
	private MonsterTableAccessor monsterTable_;
	private SoundPlayer soundPlayer_;

	/// <summary>
	/// Highest rarity that may be increased. It stays 0 when no PoliticMap instance exists, so in
	/// that case every rated monster ends up blocked by cantIncrease.
	/// </summary>
	private int canIncreaseRare_;
	/// <summary>
	/// Number of slots usable at the current building grade. Slots with an index at or above it get
	/// a lock mask in setup and lose tap and collider input in changePageIncrease.
	/// </summary>
	private int canIncreaseNum_ = 1;
	/// <summary>
	/// Currency and amount last computed by setCost. They are shared by all slots, so they describe
	/// whichever slot setCost ran for most recently; increase reads them for the confirmation
	/// window and the shortfall purchase.
	/// </summary>
	private DataModel.MoneyType costType_;
	private int costAmount_;
	/// <summary>
	/// Index of the page the scroll list is snapped to. Nearly every handler acts on
	/// groups_[nowIncreaseId] and the arrays indexed by it.
	/// </summary>
	private int nowIncreaseId = 0;
	/// <summary>
	/// Monster id chosen for each slot, or -1 when empty. It starts from the cache's increase list
	/// and is rewritten by changeIncrease and removeIncreaseToId.
	/// </summary>
	private List<int> increaseMonsterIds_;
	/// <summary>
	/// Status of the monster whose increase is already running in each slot, or null. A non-null
	/// entry locks that slot's input and switches its buttons to cancel and cut-time.
	/// </summary>
	private summonMonsterStatus[] firstStatus_;
	private summonMonsterIncreaseEditSlots[] editSlots_;
	/// <summary>
	/// Monsters that cantIncrease rejects, keyed by status id. It is recomputed in setup and
	/// sortCallBack and extended in endIncrease; the drop checks and input disabling read it.
	/// </summary>
	private Dictionary<int, summonMonsterStatus> cantIncreaseMons_;
	private List<int> tourMemberIds_;
	/// <summary>
	/// Kept while the cancel confirmation is open so endIncrease can close it when the timer
	/// finishes first.
	/// </summary>
	private commonWindow cancelWindow_;

	private bool campaignEnable_;

	// Use this for initialization
	protected override IEnumerator onStart(Hashtable initHash)
	{
		// The loading panel stays up until setup has built every page, and it is switched off
		// after the one-frame yield.
		ConnectingPanel connecting = ServiceLocator<ConnectingPanel>.Instance;
		connecting.onEnable(ConnectingPanel.PanelType.Loading);

		cancelWindow_ = null;
		bg_.SetActive(true);
		// The background sits at z -220 while loading and goes back to the origin as the last step
		// of onStart.
		bg_.transform.localPosition = Vector3.back * 220f;
		HudMain.MultiTouchEnable = false;
		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_079"),
			this.toBack,null,()=>{
				HudMain.Instance.Generic.openHelpWindow("Html_Guide14");
			});
		// The returned id is kept so onClose can pop exactly this back-key action.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		// Both slot limits come from the grade of building "bld1_016". Without a PoliticMap
		// instance the field defaults stay in place (rarity 0, one slot).
		if (PoliticMap.Instance != null) {
			int grade = PoliticMap.Instance.BuildingManager.getGradeMaxByBuildingId("bld1_016").CurGrade;
			Deck_building_gradeTableAccessor accessor = Singleton<Deck_building_gradeTableAccessor>.Instance;
			canIncreaseRare_ = (int)accessor.getMax_increase_rare(grade.ToString());
			canIncreaseNum_ = (int)accessor.getMax_increase_num(grade.ToString());
		}

		// Waits one frame before setup builds the pages.
		yield return null;

		setup();

		connecting.onDisable();

		StartCoroutine(
			Singleton<OneTimeGuideManager>.Instance.Open(
				OneTimeGuideManager.Type.MonsterIncrease
			)
		);

		bg_.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// Builds the page for every cache slot and fills it from the cache. It then disables list
	/// items that cannot be increased, marks tour members, and wires the page gauge, snap, tap-out
	/// and item-switch callbacks. It needs canIncreaseRare_ and canIncreaseNum_ set first, which
	/// onStart does.
	/// </summary>
	public void setup()
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		cache_ = ServiceLocator<summonMonsterCache>.Instance;
		monsterTable_ = Singleton<MonsterTableAccessor>.Instance;
		DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.Instance;

		increaseButton_.Text = msgTable_.getMessage("SystemMsg_Increase");
		cancelButton_.Text = msgTable_.getMessage("SystemMsg_Cancel");
		cutTimeButton_.Text = msgTable_.getMessage("SystemMsg_CutTimeButton");

		campaignEnable_ = definesTable.getValueBool("campaignIncreaseEnable");

		nowIncreaseId = 0;
		// Copies each slot's monster id from the cache in slot order; a negative id means the slot
		// is empty.
		increaseMonsterIds_ = new List<int>(cache_.IncreaseListMax);
		foreach (summonMonsterCache.IncreaseData data in cache_.IncreaseList) {
			increaseMonsterIds_.Add(data.Monster);
		}
		firstStatus_ = new summonMonsterStatus[cache_.IncreaseListMax];

		editSlots_ = new summonMonsterIncreaseEditSlots[cache_.IncreaseListMax];
		{
			// One prefab instance per slot becomes both a scroll list page and a SlotGroup whose
			// id is the slot index, so index i in groups_, editSlots_, firstStatus_ and
			// increaseMonsterIds_ always refers to the same slot.
			GameObject editSlotsSrc = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterIncreaseEditSlots");
			groups_ = new SlotGroup[cache_.IncreaseListMax];
			for (int i = 0; i < cache_.IncreaseListMax; ++i) {
                GameObject editSlots = UnityEngine.Object.Instantiate(editSlotsSrc) as GameObject;
                editSlots.name = StringUtil.replaceClone(editSlots.name) + "_" + i;
				editSlots_[i] = editSlots.GetComponent<summonMonsterIncreaseEditSlots>();
				editSlots_[i].setup(canIncreaseRare_);

				SlotGroup group = new SlotGroup();
				group.id_ = i;
				group.slots_ = editSlots.GetComponentsInChildren<SummonMonsterScrollItemSlot>();
				group.dropMaskObj_ = editSlots.transform.FindChild("deckSlotMask").gameObject;
				// Each group starts empty and accepts drags downward, meaning into the slot. Slots
				// with a running increase are switched to DraggableDirection.None in the next
				// loop.
				group.setSlot(editSlotNum, null, -1);
				group.setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);
				groups_[i] = group;

				UIListItemContainer listItem = editSlots.GetComponent<UIListItemContainer>();
				scrollList_.AddItem(listItem);
			}
			setupListPage();

			// Restores each slot. A slot with a running increase shows its monster, marks it in
			// the list as "increase", locks its input, shows remaining time and subscribes
			// endIncrease to its timer. An empty slot only shows cost text through setCost.
			for (int i = 0; i < cache_.IncreaseListMax; ++i) {
				int id = increaseMonsterIds_[i];
				firstStatus_[i] = null;
				if (id >= 0) {
					firstStatus_[i] = cache_.getMonsterStatus(id);
				}
				editSlots_[i].statusView_.setStatus(firstStatus_[i]);
				if (firstStatus_[i] != null) {
					groups_[i].slots_[0].set(firstStatus_[i], list_.ParamviewType, true);
					SummonMonsterScrollItem monsterItem = list_.getScrollItem(firstStatus_[i]);
					if (monsterItem != null) {
						setSelect(monsterItem, true, true);
					}
					groups_[i].setSlotInput(SummonMonsterScrollItem.DraggableDirection.None);
					groups_[i].slots_[0].MonsterItem.CanTap = false;
					editSlots_[i].setUnitTimeTexts(firstStatus_[i], cache_.IncreaseList[i].TimeCharge.RestSec);
					// This subscription is removed again in onClose. increaseCall adds the same
					// handler for slots started on this screen.
					cache_.IncreaseList[i].TimeCharge.EndUpgradeHandler += endIncrease;
					editSlots_[i].costIcon_.transform.parent.gameObject.SetActive(false);
					editSlots_[i].setCampaignViewEnable(false);
				} else {
					setCost(i);
					editSlots_[i].setCampaignViewEnable(campaignEnable_);
				}

				// For a slot beyond the current limit, this finds the lowest grade from 1 to
				// buildingMax-1 whose max increase count exceeds the slot index. For example, with
				// grades allowing 1, 2 and 3 slots, slot index 1 gets unlockLevel 2. If no grade
				// qualifies, unlockLevel stays -1 and no mask is shown.
				int unlockLevel = -1;
				if (i >= canIncreaseNum_) {
					int buildingMax = PoliticBuildingManager.getUnlimitedBuildingGradeMax("bld1_016");
					Deck_building_gradeTableAccessor accessor = Singleton<Deck_building_gradeTableAccessor>.Instance;
					for (int j = 1; j < buildingMax; j++) {
						int gradeIncreaseMax = (int)accessor.getMax_increase_num(j.ToString());
						if (gradeIncreaseMax > i) {
							unlockLevel = j;
							break;
						}
					}
				}

				if (unlockLevel != -1) {
					groups_[i].slots_[0].MonsterItem.CanTap = false;
					groups_[i].setMask(true);
					groups_[i].setMaskOption(ColorTmp.ClearBlack, StringUtil.format(msgTable_.getMessage("SystemMsg_IncreaseReleaseLevel"), unlockLevel), false);
				} else {
					groups_[i].setMask(false);
				}
			}

			{
				// The first page shown is slot 0, so the buttons start from that slot's state.
				IncreaseBehavior behavior = IncreaseBehavior.None;
				if (firstStatus_[nowIncreaseId] != null) {
					behavior = IncreaseBehavior.Increased;
				}
				buttonControl(behavior);

				// Collects every list monster that cantIncrease rejects and disables its input, so
				// it cannot be tapped or dragged into a slot.
				cantIncreaseMons_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => {
					return this.cantIncrease(st);
				});
                foreach (KeyValuePair<int, summonMonsterStatus> pair in cantIncreaseMons_) {
                    SummonMonsterScrollItem item = list_.getScrollItem(pair.Value);
                    if (item != null) {
                        item.setEnableInput(false, true, true);
                    }
                }

                // 討伐戦指定モンスター
                tourMemberIds_ = cache_.getTourLockdMemberList();
                for (int i = 0; i < tourMemberIds_.Count; ++i) {
                    if (tourMemberIds_[i] > 0) {
                        SummonMonsterScrollItem item = list_.getScrollItem(tourMemberIds_[i]);
                        if (item != null) {
                            item.setInTour();
                        }
                    }
                }

                indexGauge_.gameObject.SetActive(true);
                // One gauge page per cache slot; tapping a gauge index scrolls to that page and
                // plays a sound.
                indexGauge_.maxPage_ = cache_.IncreaseListMax;

                // ページインデックス切り替え
                indexGauge_.setup((int index) =>
                {
                    scrollList_.ScrollToItem(index, 0.1f);
                    ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
                }, false);

                scrollList_.AddItemSnappedDelegate((IUIListObject item) =>
				{
					// Overscrolling past either end by 0.03 wraps around: past the start jumps to
					// the last page, past the end jumps to the first. Only a normal snap updates
					// the gauge and switches the current slot through changePageIncrease.
					if (scrollList_.ScrollPosition <= -0.03f) {
						scrollList_.ScrollListTo(0f);
						scrollList_.ScrollToItem(scrollList_.Count - 1, 0.1f);
					} else if (scrollList_.ScrollPosition >= 1.03f) {
						scrollList_.ScrollListTo(1f);
						scrollList_.ScrollToItem(0, 0.1f);
					} else {
						indexGauge_.Index = item.Index;
						changePageIncrease(item.Index);
					}
				});
				scrollList_.ScrollToItem(0, 0.1f);

				// Tapping outside the list menu acts like tapping the selected item again, which
				// deselects it in tapListItem.
				listMenu_.TapOutClosedCallback = () =>
				{
					tapListItem(ListSelectItem, null);
				};

				for (int i = 0; i < groups_.Length; ++i) {
					groups_[i].SlotMenu.TapOutClosedCallback = () =>
					{
						tapGroupItem(i, groups_[nowIncreaseId].SelectItem, null);
					};
				}
				{
					// Re-applies per-item state to every item in the container the list passes in.
					// It marks items already placed in any slot, using "increase" when that slot
					// has a running increase, and disables blocked items and marks tour members.
					// Those states are stored on the items, so they are set again here.
					Action<IUIListObject, int> switchItemCb = (IUIListObject obj, int index) =>
					{
						SummonMonsterScrollContainer container = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();
						for (int j = 0; j < container.ScrollItems.Count; ++j) {
							SummonMonsterScrollItem item = container.ScrollItems[j];
							for (int i = 0; i < groups_.Length; ++i) {
								SummonMonsterScrollItemSlot slotItem = groups_[i].slots_[0];
								if (slotItem.MonsterItem.Status != null && slotItem.MonsterItem.Status.Id == item.Status.Id) {
                                    setSelect(item, true, (firstStatus_[i] == null) ? false : true);
								}
							}
							if (cantIncrease(item.Status)) {
								item.setEnableInput(false, true, true);
							}
							if (tourMemberIds_.Contains(item.Status.Id)) {
								item.setInTour();
							}
						}
					};
					list_.switchItemCallback_ = switchItemCb;
				}
            }
		}
	}

	/// <summary>
	/// A monster is blocked when it is rarer than the grade allows, is already at MaxUnit, or has
	/// no increases left according to canIncreaseCount.
	/// </summary>
	private bool cantIncrease(summonMonsterStatus st)
	{
		if (st.Rare > canIncreaseRare_ || st.Unit == st.MaxUnit) {
			return true;
		}
		if (canIncreaseCount(st) <= 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Remaining increases are the smaller of the table's per-monster limit minus increases used,
	/// and the unit headroom. For example, a limit of 5 with IncreaseUnit 3 gives 2, and MaxUnit 10
	/// with Unit 9 gives 1, so the result is 1.
	/// </summary>
	private int canIncreaseCount(summonMonsterStatus st) {
		int max = monsterTable_.getIncrease_num(st.MonsterId);
		return Mathf.Min(max - st.IncreaseUnit, st.MaxUnit - st.Unit);
	}

	/// <summary>
	/// Closes the list menu and hides the current slot menu's button when the slot's selected item
	/// has no monster.
	/// </summary>
	private void removeSelectStatus() {
		listMenuClose();
		if (groups_[nowIncreaseId].SelectItem != null && groups_[nowIncreaseId].SelectItem.Status == null) {
			groups_[nowIncreaseId].SlotMenu.setButton(false, string.Empty, null);
		}
	}

	/// <summary>
	/// When a list item was selected, this closes its menu, re-enables sorting and returns the
	/// current slot menu to the no-selection button: Remove if the slot holds a monster, hidden
	/// otherwise.
	/// </summary>
	protected override void pageMove() {
		if (ListSelectItem != null)
		{
			listMenuClose();
			list_.sortEnabled(true);

			if (groups_[nowIncreaseId].SelectItem != null)
			{
				if (groups_[nowIncreaseId].SelectItem.Status == null) {
					groups_[nowIncreaseId].SlotMenu.setButton(false, string.Empty, null);
				} else {
					groups_[nowIncreaseId].SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Remove"), removeIncrease);
				}
			}
		}
	}

	/// <summary>
	/// Sorting rebuilds the list items, so markers are cleared from previously blocked items and
	/// each slot's list item is found again and re-marked. The blocked set and tour marks are then
	/// recomputed on the new items.
	/// </summary>
	protected override void sortCallBack() {
		listMenuClose();
		list_.sortEnabled(true);
		foreach (KeyValuePair<int, summonMonsterStatus> pair in cantIncreaseMons_) {
			SummonMonsterScrollItem item = list_.getScrollItem(pair.Value);
			if (item != null) {
				item.setMarker(null, -1, -1);
			}
		}
		for (int i = 0; i < groups_.Length; ++i) {
			SummonMonsterScrollItemSlot slotItem = groups_[i].slots_[0];
			slotItem.MonsterItem.setParameterView(list_.ParamviewType);
			if (slotItem.MonsterItem.Status != null) {
				SummonMonsterScrollItem item = list_.getScrollItem(slotItem.MonsterItem.Status);
				if (item != null) {
					setSelect(item, false, false);
				}
				slotItem.ListItem = list_.getScrollItem(slotItem.MonsterItem.Status);
				if (slotItem.ListItem != null) {
					setSelect(slotItem.ListItem, true, (firstStatus_[i] == null) ? false : true);
				}
			}
		}
		cantIncreaseMons_ = list_.getAllMonsterStatuses((summonMonsterStatus st) => {
			return this.cantIncrease(st);
		});

        foreach (KeyValuePair<int, summonMonsterStatus> pair in cantIncreaseMons_) {
            SummonMonsterScrollItem item = list_.getScrollItem(pair.Value);
            if (item != null) {
                item.setEnableInput(false, true, true);
            }
        }
        for (int i = 0; i < tourMemberIds_.Count; ++i) {
            if (tourMemberIds_[i] > 0) {
                SummonMonsterScrollItem item = list_.getScrollItem(tourMemberIds_[i]);
                if (item != null) {
                    item.setInTour();
                }
            }
        }
    }

	/// <summary>
	/// Tapping a slot closes its menu if open, deselects it if it was already selected, or opens
	/// its menu. The menu offers Remove when no list item is picked, or Set or Change when one is.
	/// The current page's group is always used, whatever groupIndex holds.
	/// </summary>
	protected override void tapGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject) {
		if (item == null) {
			return;
		}
		if (groups_[nowIncreaseId].SlotMenu.IsOpen) {
			groups_[nowIncreaseId].closeMenu();
			soundPlayer_.sePlay("nt_sys_001");
		} else {
			if (item == groups_[nowIncreaseId].SelectItem) {
				groups_[nowIncreaseId].SelectItem.setMarker(null, -1, -1);
				groups_[nowIncreaseId].SelectItem = null;
			} else {
				SummonMonsterScrollItemSlot slotItem = groups_[nowIncreaseId].slots_[0];
				groups_[nowIncreaseId].SlotMenu.open(slotItem.MonsterItem, item.Status);
				if (ListSelectItem == null) {
					if (item.Status == null) {
						groups_[nowIncreaseId].SlotMenu.setButton(false, string.Empty, null);
					} else {
						groups_[nowIncreaseId].SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Remove"), removeIncrease);
					}
				} else {
					if (item.Status == null) {
						groups_[nowIncreaseId].SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Set"), changeIncrease);
					} else {
						groups_[nowIncreaseId].SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Change"), changeIncrease);
					}
				}

				groups_[nowIncreaseId].SelectItem = slotItem.MonsterItem;
				slotItem.MonsterItem.setMarker(string.Empty, -1, -1);
				soundPlayer_.sePlay("nt_sys_000");
			}
		}
	}

	/// <summary>
	/// While a slot item is dragged, the slot's mask is shown; droppedGroupItem hides it.
	/// </summary>
	protected override void dragStartGroupItem(int groupIndex, SummonMonsterScrollItem item,
		GameObject dropObject) {
		dragStart(item);
		groups_[nowIncreaseId].setMask(true);
	}

	/// <summary>
	/// Dragging a slot's monster out removes it, unless it lands on a list item that can be used,
	/// which replaces it.
	/// </summary>
	protected override void droppedGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject) {
		dropped(item);
		groups_[nowIncreaseId].setMask(false);
		if (dropObject == null || dropObject.GetComponent<SummonMonsterScrollItem>() == null) {
			removeIncrease();
			soundPlayer_.sePlay("nt_sys_001");
			return;
		}
		SummonMonsterScrollItem dropItem = dropObject.GetComponent<SummonMonsterScrollItem>();
		bool isRectore = false;
		// isRectore is set when the drop target is any slot's own item or a monster already
		// running an increase in the cache. Such a drop, like a drop on a blocked or tour monster,
		// counts as a removal.
		for (int i = 0; i < groups_.Length; ++i) {
			if (dropItem == groups_[i].slots_[0].ListItem || dropItem == groups_[i].slots_[0].MonsterItem) {
				isRectore = true;
				break;
			}
		}

		for (int i = 0; i < cache_.IncreaseListMax; ++i) {
			if (cache_.IncreaseList[i].existMonster && dropItem.Status.Id == cache_.IncreaseList[i].Monster) {
				isRectore = true;
				break;
			}
		}

		if (isRectore || cantIncreaseMons_.ContainsKey(dropItem.Status.Id) || tourMemberIds_.Contains(dropItem.Status.Id)) {
			removeIncrease();
			soundPlayer_.sePlay("nt_sys_001");
		} else {
			soundPlayer_.sePlay("nt_sys_000");
			ListSelectItem = dropItem;
			changeIncrease();
		}
	}

	/// <summary>
	/// Tapping the already selected list item deselects it and restores the slot menu's Remove
	/// button. Tapping any other item selects it, opens the list menu with no button, freezes
	/// sorting and turns the slot menu's button into Set or Change.
	/// </summary>
	protected override void tapListItem(SummonMonsterScrollItem item, GameObject dropObject) {
		if (item == null || item.Status == null) {
			return;
		}
		if (ListSelectItem != null) {
			ListSelectItem.setMarker(null, -1, -1);
			if (ListSelectItem.Status.Id == item.Status.Id) {
				ListSelectItem = null;
				listMenu_.close();
				list_.sortEnabled(true);
				soundPlayer_.sePlay("nt_sys_001");
				if (groups_[nowIncreaseId].SelectItem != null) {
					if (groups_[nowIncreaseId].SelectItem.Status == null) {
						groups_[nowIncreaseId].SlotMenu.setButton(false, string.Empty, null);
					} else {
						groups_[nowIncreaseId].SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Remove"), removeIncrease);
					}
				}
				return;
			}
		}
		item.setMarker(string.Empty, -1, -1);
		ListSelectItem = item;
		listMenu_.open(item, item.Status);
		listMenu_.setButton(false, string.Empty, null);
		list_.sortEnabled(false);
		soundPlayer_.sePlay("nt_sys_000");
		if (groups_[nowIncreaseId].SelectItem != null) {
			if (groups_[nowIncreaseId].SelectItem.Status == null) {
				groups_[nowIncreaseId].SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Set"), changeIncrease);
			} else {
				groups_[nowIncreaseId].SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Change"), changeIncrease);
			}
		}
	}

	/// <summary>
	/// Starting a list drag clears the slot's selection marker, closes both menus and shows the
	/// list drop mask until droppedListItem.
	/// </summary>
	protected override void dragStartListItem(SummonMonsterScrollItem item, GameObject dropObject) {
		dragStart(item);
		groups_[nowIncreaseId].slots_[0].MonsterItem.setMarker(null, -1, -1);
		groups_[nowIncreaseId].SlotMenu.close();
		if (ListSelectItem != null) {
			listMenuClose();
			list_.sortEnabled(true);
		}
		dropListMaskObj_.SetActive(true);
	}

	/// <summary>
	/// A list drop is ignored when the current slot already runs an increase or the item is
	/// blocked. A drop that misses the slot's item only plays the cancel sound.
	/// </summary>
	protected override void droppedListItem(SummonMonsterScrollItem item, GameObject dropObject) {
		dropped(item);
		dropListMaskObj_.SetActive(false);
		if (firstStatus_[nowIncreaseId] != null) {
			return;
		}
		if (dropObject != groups_[nowIncreaseId].slots_[0].MonsterItem.gameObject) {
			soundPlayer_.sePlay("nt_sys_001");
			return;
		}
		if (cantIncrease(item.Status)) {
			return;
		}
		soundPlayer_.sePlay("nt_sys_000");
		ListSelectItem = item;
		changeIncrease();
	}

    /// <summary>
    /// "increase" marks a monster with a running increase and "selecting" one only placed in a
    /// slot. Input is disabled whenever an item is marked and re-enabled when cleared.
    /// </summary>
    private void setSelect(SummonMonsterScrollItem item, bool selecting, bool isIncrease = false)
    {
        if (selecting)
        {
            if (isIncrease) item.setMarker("increase", -1, -1);
            else item.setMarker("selecting", -1, -1);
        }
        else
        {
            item.setMarker(null, -1, -1);
        }
        item.setEnableInput(!selecting, true, true);
    }

	/// <summary>
	/// Moves ListSelectItem into the current slot. It first unmarks the previous occupant in the
	/// list, then records the new id only if the monster still has a list item. The cost and
	/// buttons are updated only when the monster can still be increased.
	/// </summary>
	private void changeIncrease() {
		SummonMonsterScrollItemSlot slotItem = groups_[nowIncreaseId].slots_[0];
        SummonMonsterScrollItem item;
        if (slotItem.MonsterItem.Status != null) {
            item = list_.getScrollItem(slotItem.MonsterItem.Status);
            if (item != null) {
                setSelect(item, false);
            }
        }
		slotItem.set(ListSelectItem, list_.ParamviewType);
		listMenuClose();
		groups_[nowIncreaseId].closeMenu();

		increaseMonsterIds_[nowIncreaseId] = -1;

		item = list_.getScrollItem(slotItem.MonsterItem.Status);
		if (item != null) {
            setSelect(item, true);
			increaseMonsterIds_[nowIncreaseId] = slotItem.MonsterItem.Status.Id;
		}

		editSlots_[nowIncreaseId].setCampaignViewEnable(false);
		editSlots_[nowIncreaseId].statusView_.setStatus(slotItem.MonsterItem.Status);
		list_.sortEnabled(true);

		if (cantIncrease(slotItem.MonsterItem.Status)) {
			editSlots_[nowIncreaseId].setUnitTimeTexts(null, 0);
		} else {
			setCost(nowIncreaseId);
			IncreaseBehavior behavior = IncreaseBehavior.Selected;
			// A slot the cache already lists as running keeps the cancel and cut-time buttons
			// instead of the enabled Increase button.
			if (cache_.IncreaseList[nowIncreaseId].Monster >= 0) {
				behavior = IncreaseBehavior.Increased;
			}
			buttonControl(behavior);
		}
	}

	/// <summary>
	/// Runs on each page snap. Out-of-range indexes fall back to slot 0. It hides the old page's
	/// slot menu and reloads the new slot's running monster from the cache. The buttons and drag
	/// direction follow that state: running gives Increased with no drag, a chosen monster gives
	/// Selected, and an empty slot gives None.
	/// </summary>
	private void changePageIncrease(int increaseId) {
		if (increaseId < 0 || increaseId >= cache_.IncreaseListMax) {
			increaseId = 0;
		}
		groups_[nowIncreaseId].SlotMenu.gameObject.SetActive(false);
		groups_[nowIncreaseId].closeMenu();
		nowIncreaseId = increaseId;
		groups_[nowIncreaseId] = groups_[nowIncreaseId];

		int monsterId = cache_.IncreaseList[nowIncreaseId].Monster;
		firstStatus_[nowIncreaseId] = null;
		if (monsterId >= 0) {
			firstStatus_[nowIncreaseId] = cache_.getMonsterStatus(monsterId);
		}
		SummonMonsterScrollItem.DraggableDirection inputDir = SummonMonsterScrollItem.DraggableDirection.Down;
		IncreaseBehavior behavior = IncreaseBehavior.None;
		if (firstStatus_[nowIncreaseId] != null) {
			groups_[nowIncreaseId].slots_[0].MonsterItem.CanTap = false;
			inputDir = SummonMonsterScrollItem.DraggableDirection.None;
			behavior = IncreaseBehavior.Increased;
		} else if (increaseMonsterIds_[nowIncreaseId] >= 0) {
			behavior = IncreaseBehavior.Selected;
		}
		buttonControl(behavior);
		groups_[nowIncreaseId].setSlotInput(inputDir);
		setCost(nowIncreaseId);

		// A slot beyond the grade limit gets tap and its collider disabled, so nothing can be
		// placed in it.
		if (nowIncreaseId >= canIncreaseNum_) {
			groups_[nowIncreaseId].slots_[0].MonsterItem.CanTap = false;
			groups_[nowIncreaseId].slots_[0].MonsterItem.GetComponent<Collider>().enabled = false;
		}
	}

	/// <summary>
	/// Under monster maintenance, this shows the notice and leaves the screen. Otherwise it
	/// confirms cost and time and disables the button until the flow ends.
	/// </summary>
	private void increase() {
		soundPlayer_.sePlay("nt_sys_000");

		MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
		if (mainte.isMaintenannce(MainteAnnounce.MainteType.Monster)) {
			commonWindow.pushOneButtonWindow(
				msgTable_.getMessage("WindowMsg_173_Title"),
				mainte.Message,
				msgTable_.getMessage("SystemMsg_OK"),
				null,
                (Hashtable hash0) =>
                {
                    toBack();
                }
            );
			return;
		}

		string title = msgTable_.getMessage("WindowMsg_309_Title");
		string body = StringUtil.format(msgTable_.getMessage("WindowMsg_309_Body"), editSlots_[nowIncreaseId].timeInfo_.Text);
		increaseButton_.controlIsEnabled = false;
        commonWindow.pushUseResourceOrItemWindow(title, body, string.Empty,
            costType_,
            costAmount_,
            string.Empty,
            -1, null, (Hashtable hashTable) =>
            {
                if (commonWindow_ContentYesNo.isResultYes(hashTable))
                {
                    // A shortfall is bought first through the resource flow. For example, a cost
                    // of 300 with 250 owned buys 50, and increaseCall runs only if that purchase
                    // completes; a declined window or failed purchase re-enables the button.
                    int diff = costAmount_ - UserDataHolder.Own.Status.getWallet(costType_).Value;
                    if (diff > 0)
                    {
                        StartCoroutine(
                            PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(
                                costType_,
                                diff,
                                true,
                                delegate (bool complete)
                                {
                                    if (complete)
                                    {
                                        increaseCall();
                                    }
                                    else
                                    {
                                        increaseButton_.controlIsEnabled = true;
                                    }
                                },
                            false)
                        );
                    }
                    else
                    {
                        increaseCall();
                    }
                }
                else
                {
                    increaseButton_.controlIsEnabled = true;
                }
            });
	}

	private void increaseCall() {
		// Input stays locked until the server replies. If the response is null the callback
		// unlocks input, re-enables the button and returns early.
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient webApi = (WebApiClient)sender;
			SummonMonsterScrollItemSlot slotItem = groups_[nowIncreaseId].slots_[0];
			// The server takes the slot number 1-based, so page index 0 is sent as slot 1.
			webApi.monsterIncreaseStart(slotItem.MonsterItem.Status.Id, nowIncreaseId + 1, delegate(object res) {
				if (res == null) {
					increaseButton_.controlIsEnabled = true;
					UIManager.instance.UnlockInput();
					return;
				}
				// The wallet is set to the server's after_resource for the returned cost type, and
				// the slot's start and end times come from the response before the cache builds
				// its timer.
				HashAccessor res2 = new HashAccessor((Hashtable)res);
				DataModel.MoneyType moneyType = DataModel.MoneyType.getByName(res2.getString("cost_type"));
				UserDataHolder.Own.Status.getWallet(moneyType).Value = res2.getInt("after_resource");

				firstStatus_[nowIncreaseId] = slotItem.MonsterItem.Status;
				cache_.IncreaseList[nowIncreaseId].Monster = firstStatus_[nowIncreaseId].Id;
				cache_.IncreaseList[nowIncreaseId].StartTime = res2.getLong("increase_start_time");
				cache_.IncreaseList[nowIncreaseId].EndTime = res2.getLong("increase_end_time");
				cache_.setIncreaseMonster(ServiceLocator<ClockTimer>.Instance.ServerDate, nowIncreaseId);

                // The slot now has a running increase, so it is locked and its list item marked
                // the same way setup marks restored slots.
                groups_[nowIncreaseId].setSlotInput(SummonMonsterScrollItem.DraggableDirection.None);
                slotItem.MonsterItem.CanTap = false;

                SummonMonsterScrollItem item = list_.getScrollItem(slotItem.MonsterItem.Status);
                if (item != null) {
                    item.setMarker("increase", -1, -1);
                }
                
				buttonControl(IncreaseBehavior.Increased);
				increaseButton_.controlIsEnabled = true;

				editSlots_[nowIncreaseId].increaseText_.Text = string.Empty;
				editSlots_[nowIncreaseId].costIcon_.transform.parent.gameObject.SetActive(false);

				cache_.IncreaseList[nowIncreaseId].TimeCharge.EndUpgradeHandler += endIncrease;
				UIManager.instance.UnlockInput();
			});
		});
	}

	/// <summary>
	/// Under maintenance, this shows the notice and leaves the screen; otherwise the cache's
	/// cut-time window coroutine handles the current slot.
	/// </summary>
	private void cutTime() {
		soundPlayer_.sePlay("nt_sys_000");

		MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
		if (mainte.isMaintenannce(MainteAnnounce.MainteType.Monster)) {
			commonWindow.pushOneButtonWindow(
				msgTable_.getMessage("WindowMsg_173_Title"),
				mainte.Message,
				msgTable_.getMessage("SystemMsg_OK"),
				null,
                (Hashtable hash0) =>
                {
                    toBack();
                }
			);
			return;
		}

		StartCoroutine(ServiceLocator<summonMonsterCache>.Instance.increaseCutTimeWindow(nowIncreaseId));
	}

	/// <summary>
	/// Asks for confirmation and, if the slot has a timer, cancels through the cache. The callback
	/// empties the slot, clears its running status, reopens drag-in and restores the Increase
	/// layout and cost display.
	/// </summary>
	private void cancel() {
		soundPlayer_.sePlay("nt_sys_000");

		MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
		if (mainte.isMaintenannce(MainteAnnounce.MainteType.Monster)) {
			commonWindow.pushOneButtonWindow(
				msgTable_.getMessage("WindowMsg_173_Title"),
				mainte.Message,
				msgTable_.getMessage("SystemMsg_OK"),
				null,
                (Hashtable hash0) =>
                {
                    toBack();
                }
			);
			return;
		}

		string title = msgTable_.getMessage("WindowMsg_310_Title");
		string body = msgTable_.getMessage("WindowMsg_310_Body");
        commonWindow.pushYesNoWindow(title, body,
            (GameObject win) =>
            {
                // Holding the window lets endIncrease close it when the timer finishes while the
                // question is still open.
                cancelWindow_ = win.GetComponent<commonWindow>();
            },
            (Hashtable hashTable) =>
            {
                cancelWindow_ = null;

                if (commonWindow_ContentYesNo.isResultYes(hashTable))
                {
                    if (cache_.IncreaseList[nowIncreaseId].TimeCharge != null)
                    {
                        ConnectingPanel connecting = ServiceLocator<ConnectingPanel>.Instance;
                        connecting.onEnable(ConnectingPanel.PanelType.Connecting);
                        cache_.increaseCancel(nowIncreaseId, delegate (Hashtable res)
                        {
                            removeIncrease();
                            firstStatus_[nowIncreaseId] = null;
                            groups_[nowIncreaseId].setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);
                            buttonControl(IncreaseBehavior.None);
                            editSlots_[nowIncreaseId].costIcon_.transform.parent.gameObject.SetActive(true);
                            connecting.onDisable();
                        });
                    }
                }
            },
            0f);
	}

	private void removeIncrease() {
		removeIncreaseToId(nowIncreaseId);
	}

	/// <summary>
	/// Empties one slot: clears its chosen id, restores campaign and status views, unmarks and
	/// re-enables its monster in the list, removes it from the slot and recomputes the cost text.
	/// The Increase button is disabled only when that slot is the visible page.
	/// </summary>
	private void removeIncreaseToId(int increaseId) {
		if (ListSelectItem != null) {
			listMenuClose();
		}

		increaseMonsterIds_[increaseId] = -1;
		// The menu closed here is always the current page's, even when increaseId points to
		// another slot.
		groups_[nowIncreaseId].closeMenu();
        
		editSlots_[increaseId].setCampaignViewEnable(campaignEnable_);
		editSlots_[increaseId].statusView_.setStatus(null);
        SummonMonsterScrollItem item = list_.getScrollItem(groups_[increaseId].slots_[0].MonsterItem.Status);
        if (item != null) {
            setSelect(item, false);
        }
		groups_[increaseId].slots_[0].remove();
		list_.sortEnabled(true);
		setCost(increaseId);
		if (increaseId == nowIncreaseId) {
			increaseButton_.controlIsEnabled = false;
		}
	}

	/// <summary>
	/// None shows a disabled Increase button, Selected an enabled one. Increased swaps it for
	/// Cancel and Cut Time and leaves the Increase button's enabled flag as it was.
	/// </summary>
	private void buttonControl(IncreaseBehavior behavior) {
		switch (behavior) {
		case IncreaseBehavior.None:
			increaseButton_.gameObject.SetActive(true);
			cancelButton_.gameObject.SetActive(false);
			cutTimeButton_.gameObject.SetActive(false);
			increaseButton_.controlIsEnabled = false;
			break;
		case IncreaseBehavior.Selected:
			increaseButton_.gameObject.SetActive(true);
			cancelButton_.gameObject.SetActive(false);
			cutTimeButton_.gameObject.SetActive(false);
			increaseButton_.controlIsEnabled = true;
			break;
		case IncreaseBehavior.Increased:
			increaseButton_.gameObject.SetActive(false);
			cancelButton_.gameObject.SetActive(true);
			cutTimeButton_.gameObject.SetActive(true);
			break;
		}
	}

	private void toBack() {
		// Ignored unless this scene is in front and not already being deleted, so repeated back
		// presses or callbacks close it at most once.
		if (!IsFowardScene || isDeleting) {
			return;
		}
		HudMain.Instance.popLayout(null);
		onDelete(null);

		HudMain.MultiTouchEnable = true;
	}

	/// <summary>
	/// Unsubscribes endIncrease from every slot timer before releasing the list and slot items.
	/// Without this, a timer ending later would call back into this closed screen.
	/// </summary>
	protected override IEnumerator onClose() {
		for (int i = 0; i < cache_.IncreaseList.Length; ++i) {
			var data = cache_.IncreaseList[i];
			if (data.TimeCharge != null) {
				data.TimeCharge.EndUpgradeHandler -= endIncrease;
			}
		}
		list_.freeList();
		for (int i = 0; i < groups_.Length; ++i) {
			groups_[i].freeSlots();
		}

		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		return base.onClose();
	}

	/// <summary>
	/// Fills one slot's cost area. An empty slot shows the rarity limit and no price. An occupied
	/// slot shows the price, in red when the wallet holds less, plus the increases left and the
	/// time cost. As side effects it sets the shared costType_ and costAmount_.
	/// </summary>
	private void setCost(int increaseId) {
		SummonMonsterScrollItemSlot slotItem = groups_[increaseId].slots_[0];
		summonMonsterIncreaseEditSlots editSlots = editSlots_[increaseId];
		if (slotItem.MonsterItem.Status == null) {
			editSlots.costIcon_.gameObject.SetActive(false);
			editSlots.costText_.Text = string.Empty;
			editSlots.increaseText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_IncreaseLimitRare"),
				msgTable_.getMessage("SystemMsg_Rare" + canIncreaseRare_));
			editSlots.setUnitTimeTexts(null, 0);
		} else {
			// The money type id is 5 or 2, depending on whether the monster table's cost value
			// equals 1.
			int cost = monsterTable_.getCost(slotItem.MonsterItem.Status.MonsterId) != 1 ? 5 : 2;
			ParameterTable.Array costArray = monsterTable_.getIncrease_cost_num(slotItem.MonsterItem.Status.MonsterId);
			ParameterTable.Array timeArray = monsterTable_.getIncrease_timecost_seconds(slotItem.MonsterItem.Status.MonsterId);
			// Both arrays are indexed by increases already used, so a monster with IncreaseUnit 2
			// is charged the third entry of each.
			int value = (int)(double)costArray[slotItem.MonsterItem.Status.IncreaseUnit];
			long timecost = (long)(double)timeArray[slotItem.MonsterItem.Status.IncreaseUnit];
			editSlots.costIcon_.gameObject.SetActive(true);
			costType_ = DataModel.MoneyType.getById(cost);
			costAmount_ = value;
			editSlots.costIcon_.AnimName = costType_.UtilitySmallAnimName;
			if (UserDataHolder.Own.Status.getWallet(costType_).Value < costAmount_) {
				editSlots.costText_.Color = Color.red;
			} else {
				editSlots.costText_.Color = Color.white;
			}
			editSlots.costText_.Text = StringUtil.ToSeparatorString(value);

			int increaseCount = canIncreaseCount(slotItem.MonsterItem.Status);
			string unit = msgTable_.getLocalMessageFormat("SystemMsg_CanIncreaseCountNum", increaseCount);
			string text = StringUtil.format(msgTable_.getMessage("SystemMsg_CanIncreaseCount"), unit);
			editSlots.increaseText_.Text = StringUtil.format(text, increaseCount);
			editSlots.setUnitTimeTexts(slotItem.MonsterItem.Status, timecost);
		}
	}

	/// <summary>
	/// Each frame, updates the remaining-time text for the visible slot only, and only while its
	/// increase is running.
	/// </summary>
	void Update() {
		if (firstStatus_ == null || cache_ == null) {
			return;
		};
		if (firstStatus_[nowIncreaseId] == null) {
			return;
		}
		summonMonsterCache.IncreaseData data = cache_.IncreaseList[nowIncreaseId];

		if (data.TimeCharge != null) {
			double sec = data.TimeCharge.RestSec;
			// The remaining time is capped at the timer's full interval, so the text never shows
			// more than the total duration.
			if (data.TimeCharge.BuildupTimeRange.Interval.TotalSeconds < sec) {
				sec = data.TimeCharge.BuildupTimeRange.Interval.TotalSeconds;
			}
			editSlots_[nowIncreaseId].setTimeText(firstStatus_[nowIncreaseId], sec);
		}
	}

	/// <summary>
	/// Called by a slot timer when its increase ends. It closes a pending cancel window, stops
	/// under maintenance, finds which slot owns the finished timer and has the cache finish it on
	/// the server.
	/// </summary>
	private void endIncrease(PoliticTimeLevel.EndUpgradeEvent obj) {
		if (cancelWindow_ != null) {
			cancelWindow_.onBackButton();
		}

		MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
		if (mainte.isMaintenannce(MainteAnnounce.MainteType.Monster)) {
			commonWindow.pushOneButtonWindow(
				msgTable_.getMessage("WindowMsg_173_Title"),
				mainte.Message,
				msgTable_.getMessage("SystemMsg_OK"),
				null,
                (Hashtable hash0) =>
                {
                    toBack();
                }
			);
			return;
		}
		int increaseId = -1;
		for (int i = 0; i < cache_.IncreaseListMax; ++i) {
			if (cache_.IncreaseList[i].TimeCharge == obj.Src) {
				increaseId = i;
				break;
			}
		}
		if (increaseId == -1) {
			return;
		}
		ConnectingPanel connecting = ServiceLocator<ConnectingPanel>.Instance;
		connecting.onEnable(ConnectingPanel.PanelType.Connecting);
		// After the server confirms, the finished monster's new status replaces the old one in the
		// list. The slot is unlocked and emptied, and the buttons reset only when that slot is on
		// screen.
		cache_.endIncrease(obj, ServiceLocator<ClockTimer>.Instance.ServerSec, increaseId, () =>
		{
			connecting.onDisable();
			summonMonsterStatus status = cache_.getMonsterStatus(firstStatus_[increaseId].Id);
			list_.replaceMonsterStatus(firstStatus_[increaseId], status);
			SummonMonsterScrollItem item = null;
			if (groups_[increaseId].slots_[0].MonsterItem.Status != null) {
				item = list_.getScrollItem(groups_[increaseId].slots_[0].MonsterItem.Status.Id);
				if (item != null) {
					item.setParameterView(list_.ParamviewType);
				}
			}
			firstStatus_[increaseId] = null;
			groups_[increaseId].setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);
			if (increaseId == nowIncreaseId) {
				buttonControl(IncreaseBehavior.None);
			}
			editSlots_[increaseId].costIcon_.transform.parent.gameObject.SetActive(true);

			removeIncreaseToId(increaseId);

			// A monster that reached its limit through this increase joins the blocked set and
			// loses list input immediately, without waiting for the next sort.
			if (cantIncrease(status)) {
				cantIncreaseMons_[status.Id] = status;
				if (item != null) {
					item.setEnableInput(false, true, true);
				}
			}
		}, null);
	}

	/// <summary>
	/// Button layout states for a slot: empty, monster chosen but not started, or increase running.
	/// </summary>
	private enum IncreaseBehavior {
		None,
		Selected,
		Increased,
	}
}
