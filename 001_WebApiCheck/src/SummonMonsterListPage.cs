/*
 * Runs a summon-monster screen made of a scroll list and several slot groups, and sends their tap,
 * drag and drop input to abstract handlers that subclasses supply. setupListPage has to run first.
 * It builds the list under listRoot_, hooks up the list and slider callbacks, points each group's
 * delegates at the group handlers, and creates one menu for the list and one for each group. The
 * list's selection lives in ListSelectItem and each group's selection in SelectItem. dragStart and
 * dropped come in pairs: each undoes the other's position shift and over-sprite setting.
 */
using UnityEngine;
using System;

public abstract class SummonMonsterListPage : HudScenePrefab
{
    [SerializeField] protected GameObject dropListMaskObj_;    // リスト用ドロップ先.
    [SerializeField] Transform           listRoot_;    // リストの親.
    [SerializeField] protected SlotGroup[]         groups_;      // スロングループ.                 
    protected SummonMonsterItemMenu      listMenu_;      // リスト用メニュー.   
    protected SummonMonsterScrollList    list_;          // スクロールリスト.
    protected SummonMonsterScrollItem ListSelectItem    // 選択中のリストアイテム.
    { get; set; } 

    [System.Serializable]
    protected class SlotGroup
    {
        public int                        id_;          // ID.
        public SummonMonsterScrollItemSlot[] slots_;       // スロット.
        public AnimaSlotBtn               animaSlot_;   // アニマスロット.
        public GameObject                 dropMaskObj_; // ドロップ用のマスク.

        /// <summary>
        /// Assigned in setupListPage and invoked by the lambdas that setSlotInput installs, so
        /// setupListPage must run before any slot input arrives.
        /// </summary>
        public System.Action<int, SummonMonsterScrollItem, GameObject> tap_;       // タップ.
        public System.Action<int, SummonMonsterScrollItem, GameObject> dragStart_; // ドラッグ開始.
        public System.Action<int, SummonMonsterScrollItem, GameObject> dropped_;   // ドロップ.

        public SummonMonsterItemMenu SlotMenu 
        { get; set; }    // メニュー.
        public SummonMonsterScrollItem SelectItem 
        { get; set; }    // 選択中のアイテム.

        // スロットの設定.
        public void setSlot(int enableCount, System.Action<int> unEnableCallback = null, int groupId = -1) 
        {
            // Slots below enableCount are initialised active. The rest are inactive and report
            // their own index, so with five slots and enableCount 3, slots 0 to 2 are active and
            // slots 3 and 4 call unEnableCallback(3) and unEnableCallback(4).
            dropMaskObj_.SetActive(false);

            GameObject slot  = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterScrollItem");

            for (int i = 0; i < slots_.Length; i++) {
                
                // アクティブ.
                if (i < enableCount) {
                    slots_[i].init(slot, true, null, groupId, i);
                }
                // 非アクティブ.
                else {
                    // Copied per iteration because a C# for loop shares one variable across
                    // iterations; capturing i directly would make every callback see
                    // slots_.Length.
                    int index = i;
                    slots_[i].init(slot, false, ()=>{ 
                        unEnableCallback(index); 
                    }, groupId, i);
                }
            }
        }

        // コントローラー設定.
        public void setSlotInput(SummonMonsterScrollItem.DraggableDirection dic)
        {
            // Slots without a MonsterItem get no input. Tap is always wired, and the drag
            // delegates only when the direction is not None. The lambdas read id_ when they fire,
            // so the handlers receive this group's id.
            for (int i = 0; i < slots_.Length; i++) {

                // 使われていないスロットは無視.
                if (slots_[i].MonsterItem == null) { continue; }

                // タップ.
                slots_[i].MonsterItem.setTapDelegate((itemObject, dropTarget)=>{ 
                    tap_( id_, itemObject, dropTarget); 
                });
                // リスト操作.
                slots_[i].MonsterItem.setListInput(dic);

                // ドラッグ操作.
                if (dic != SummonMonsterScrollItem.DraggableDirection.None) {
                    slots_[i].MonsterItem.setDragItemDelegate((itemObject, dropTarget)=>{ 
                        dragStart_( id_, itemObject, dropTarget); 
                    }, (itemObject, dropTarget)=>{ 
                        dropped_( id_, itemObject, dropTarget); 
                    });
                }
            }
        }

        // スロットからインデックス値を返す.
        public int slotsIndex(SummonMonsterScrollItemSlot slot) {
            // Matches by reference and returns the first hit, or -1 when the slot is not in this
            // group.
            for (int i = 0; i < slots_.Length; i++) {
                if (slot == slots_[i]) { return i; }
            }
            return -1;
        }

        // モンスターのアイテムからスロットのインデックス値を返す.
        public int slotsIndex(SummonMonsterScrollItem item) {
            for (int i = 0; i < slots_.Length; i++) {
                if (slots_[i].MonsterItem == item) { return i; }
            }
            return -1;
        }

        // モンスターのステータスからスロットのインデックス値を返す.
        public int slotsIndex(summonMonsterStatus status) {
            for (int i = 0; i < slots_.Length; i++) {

                // Slots whose item has no status are skipped. Matching is by Id, not by reference,
                // so a different status object with the same Id still matches.
                if (slots_[i].MonsterItem.Status == null) {
                    continue;
                }
                if (slots_[i].MonsterItem.Status.Id == status.Id) {
                    return i;
                }
            }
            return -1;
        }

        // アイテムを選択解除.
        public void closeMenu() {
            // Does nothing when no item is selected. Otherwise it clears the marker, forgets the
            // selection and closes this group's menu.
            if (SelectItem != null) {
                SelectItem.setMarker(null, -1, -1);
                SelectItem = null;
                SlotMenu.close();
            }
        }

        // スロットのメモリ解放.
        public void freeSlots() {
            for (int i = 0; i < slots_.Length; i++) {
                slots_[i].freeIcon();
            }
        }

        // スロット全体のマスクを設定.
        public void setMask(bool active) {
            // The group-wide drop mask and every slot's OverMask are switched together, so they
            // stay in step.
            dropMaskObj_.SetActive(active);

            for (int i = 0; i < slots_.Length; i++) {
                slots_[i].OverMask = active;
            }
        }

        // ドロップ用のマスクオプション設定.
        public void setMaskOption(Color color, string text = "", bool colliderEnable = true) {
            // Expects dropMaskObj_ to carry both a UIButton and a Collider, which take the colour
            // and text and the collider switch.
            UIButton button = dropMaskObj_.GetComponent<UIButton>();
            button.Color = color;
            button.Text = text;

            dropMaskObj_.GetComponent<Collider>().enabled = colliderEnable;
        }
    }

    // リストメニューを開く.
    protected void openListMenu(SummonMonsterScrollItem newItem) {
        // List sorting is disabled while the menu is open.
        listMenu_.open(newItem, newItem.Status);
        listMenu_.setButton(false, "", null);
        list_.sortEnabled(false);
    }

    // リストスロットが選択中かどうか.
    protected bool isSelectedListItem() {
        return (ListSelectItem != null);
    }

    // 選択中のリストアイテムを解除.
    protected void releaseSelectedListItem() {
        if (ListSelectItem != null) {

            // Goes through the virtual resetListItemMarker, so a subclass can change how a
            // released item is cleared.
            resetListItemMarker(ListSelectItem);
            ListSelectItem = null;
        }
    }

    // 選択中のリストアイテムを設定.
    protected void setSelectedListItem(SummonMonsterScrollItem newItem) {
        // Releasing first keeps at most one list item marked. Passing null only clears the current
        // selection. This class passes an empty string when marking an item and null when
        // releasing it.
        releaseSelectedListItem();
        if (newItem == null) { return; }
        ListSelectItem = newItem;
        ListSelectItem.setMarker("", -1, -1);
    }

    // リストスロットアイテムマーカーをリセット.
    protected virtual void resetListItemMarker(SummonMonsterScrollItem item) {
        item.setMarker(null, -1, -1);
    }

    // listPageのセットアップ.
    protected void setupListPage(bool bReuse = false, int costSortIndex=-1) 
    {
        // bReuse picks the summonMonsterListEx prefab instead of summonMonsterList.
        dropListMaskObj_.SetActive(false);

        // スロット生成.
        GameObject slot = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", bReuse ? "summonMonsterListEx" : "summonMonsterList")) as GameObject;
        // Parenting under listRoot_ at the local origin places the list wherever listRoot_ sits.
        slot.transform.parent           = listRoot_;
        slot.transform.localPosition    = Vector3.zero;

        list_ = slot.GetComponentInChildren<SummonMonsterScrollList>();
        list_.CostSortIndex = costSortIndex;
        // List items can be dragged Up. Their sort, tap, drag-start and drop events go to the
        // abstract handlers.
        list_.setup(         SummonMonsterScrollItem.DraggableDirection.Up, 
                             new Action(sortCallBack),
                             new SummonMonsterScrollItem.summonItemInputDelegate(tapListItem),
                             new SummonMonsterScrollItem.summonItemInputDelegate(dragStartListItem),
                             new SummonMonsterScrollItem.summonItemInputDelegate(droppedListItem));
            
        // Any change of the scroll slider's value triggers pageMove.
        list_.GetComponent<UIScrollList>().slider.AddValueChangedDelegate((obj)=>{ pageMove(); });

        // グループ設定.
        foreach (SlotGroup group in groups_) {
            
            group.tap_       = tapGroupItem;
            group.dragStart_ = dragStartGroupItem;
            group.dropped_   = droppedGroupItem;
        }

        // コントローラー生成.
        GameObject menuSlot = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterItemMenu");

        // 一覧のコントローラー.
        listMenu_ = (Instantiate(menuSlot) as GameObject).GetComponent<SummonMonsterItemMenu>();
        listMenu_.transform.parent           = this.transform;
        // Menus sit 1000 units along Vector3.back, which is local z = -1000.
        listMenu_.transform.localPosition    = Vector3.back * 1000;

        // 各グループのコントローラー.
        foreach (SlotGroup group in groups_) {
            group.SlotMenu = (Instantiate(menuSlot) as GameObject).GetComponent<SummonMonsterItemMenu>();
            // Each group menu is parented to the parent of the group's first slot, so every group
            // needs at least one slot.
            group.SlotMenu.transform.parent        = group.slots_[0].transform.parent;
            group.SlotMenu.transform.localPosition = Vector3.back * 1000;
        }
    }

    // リストメニューを閉じる.
    public void listMenuClose() {

        // The menu is closed before releaseSelectedListItem because that call clears
        // ListSelectItem, and this check would then fail.
        if (ListSelectItem != null) {
            listMenu_.close();
        }

        releaseSelectedListItem();
    }

    // リストの並び替え後のcallback.
    abstract protected void sortCallBack();

    // ページ切り替え.
    abstract protected void pageMove();

    // リストアイテムをタップ.
    abstract protected void tapListItem(SummonMonsterScrollItem item, GameObject dropObject);

    // リストアイテムのドラッグ開始.
    abstract protected void dragStartListItem(SummonMonsterScrollItem item, GameObject dropObject);

    // リストアイテムドロップ.
    abstract protected void droppedListItem(SummonMonsterScrollItem item, GameObject dropObject);

    // スロットグループのアイテムをタップ.
    abstract protected void tapGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject);

    // スロットグループのアイテムドラッグ開始.
    abstract protected void dragStartGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject);

    // スロットグループのドロップ.
    abstract protected void droppedGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject);

    // ドラッグ開始.
    virtual protected void dragStart(SummonMonsterScrollItem item) {

        // グループのメニューとドロップ用マスクを消す.
        foreach (SlotGroup group in groups_) {
            // Starting a drag closes every group menu and the list menu and turns on the over
            // sprite of every slot.
            group.closeMenu();

            for (int i = 0; i < group.slots_.Length; i++) {
                group.slots_[i].EnableOverSprite = true;
            }
        }

        listMenuClose();

        // The item moves 30 units toward -z while dragged and gets a marker. dropped moves it
        // back.
        item.transform.localPosition += Vector3.back * 30;

        item.setMarker("", -1, -1);
    }

    // ドロップ.
    virtual protected void dropped(SummonMonsterScrollItem item) {

        foreach (SlotGroup group in groups_) {
            for (int i = 0; i < group.slots_.Length; i++) {
                group.slots_[i].EnableOverSprite = false;
            }
        }

        // Reverses dragStart's shift, so z goes 0 to -30 and back to 0. Unpaired calls would leave
        // the item offset.
        item.transform.localPosition += Vector3.forward * 30;

        item.setMarker(null, -1, -1);
    }
}
