/*
 * Runs the rental-monster setup page, where the player fills slots spread over several slot groups
 * by tapping or dragging monsters from a scrollable list. onStart shows a loading panel and
 * header, then setup flattens every group's slots into allSlots_, fills them from the cache's
 * current rentals and masks list entries that cannot be rented. The tap, drag and drop overrides
 * from the base list page funnel into exchangeRentel, copyRentel and removeRental, which rewrite a
 * slot, refresh list markers, re-enable sorting and close menus. Groups 0 and 1 share a rule that
 * one monster may not sit in both, while group 2 is checked only against itself. onClose calls
 * toDecide, which compares slot ids with the cache and, only when they differ, locks input and
 * queues a setRentalMonsters request.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SummonMonsterRental : SummonMonsterListPage
{

    /// <summary>
    /// Used only as the starting capacity of allSlots_; the list still grows if the groups hold
    /// more slots in total.
    /// </summary>
    private const int rentalMax = 3;
    [SerializeField]
    private GameObject bg_;
    [SerializeField]
    private SummonMonsterRentalPanel rentalPanel_;

    private MessageTableAccessor msgTable_;
    private summonMonsterCache cache_;
    private SoundPlayer soundPlayer_;
    /// <summary>
    /// True from the moment a save request is queued until its callback runs; toDecide returns
    /// early while it is set, so a second request cannot be queued.
    /// </summary>
    private bool saving_;
    /// <summary>
    /// Every group's slots flattened in group order, so index i here lines up with rental assort i
    /// in setRentMonstersSlot and with position i of the id list that is saved.
    /// </summary>
    private List<SummonMonsterScrollItemSlot> allSlots_;
    /// <summary>
    /// Ids read once in setup; any monster in this list fails cantRental and is shown with the
    /// "Tour" marker.
    /// </summary>
    private List<int> tourMemberIds_;
    /// <summary>
    /// Read once in setup; the matching monster fails cantRental and is shown with the "Defense"
    /// marker.
    /// </summary>
    private int defenseMonsterId_;

    /// <summary>
    /// Names group indexes 0 and 1, the pair that isDuplicatedGroup treats as sharing one
    /// no-duplicates rule; group 2 is addressed by its literal index throughout.
    /// </summary>
    private enum Kind
    {
        Atk = 0,
        Def = 1,
    }

    /// <summary>
    /// Shows the loading panel and header, yields one frame, builds the page through setup, then
    /// hides the loading panel and waits for the one-time rentals guide to finish.
    /// </summary>
    protected override IEnumerator onStart(Hashtable initHash)
    {
        //ロード中
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Loading);
        // 背景のみ表示
        bg_.SetActive(true);
        // The background sits 220 units back along z while loading and is returned to zero once
        // setup has run.
        bg_.transform.localPosition = Vector3.back * 220f;

        // Multi-touch stays off for the whole page; toBack turns it back on.
        HudMain.MultiTouchEnable = false;
        //HUD設定
        HudMain.Instance.pushLayout("header");
        //ヘッダーセットアップ
        HudMain.Instance.Generic.setupHeader(MessageTableAccessor.Instance.getMessage("HeaderMsg_066"),
                                             () => toBack(),
                                             null,
                                             () => HudMain.Instance.Generic.openHelpWindow("Html_Guide18"));
        // The id is kept so onClose pops this exact back-key action.
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => toBack());
        yield return null;

        //メニューの画像を作成し、コンテナに追加する
        setup();
        bg_.transform.localPosition = Vector3.zero;
        panel.onDisable();

        // 貸出リストの説明を表示
        yield return StartCoroutine(OneTimeGuideManager.Instance.Open(OneTimeGuideManager.Type.Rentals));
    }

    /// <summary>
    /// Caches services, builds allSlots_, fills the slots from the cache, masks unrentable list
    /// items and installs the tap-out and list-switch callbacks.
    /// </summary>
    public void setup()
    {
        msgTable_ = MessageTableAccessor.Instance;
        soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
        cache_ = ServiceLocator<summonMonsterCache>.Instance;
        allSlots_ = new List<SummonMonsterScrollItemSlot>(rentalMax);
        int lastIndex = 0;
        // Worked example: groups with 1, 1 and 1 slots give lastIndex 0, 1, 2, 3, and j -
        // lastIndex is always the slot's index inside its own group, so allSlots_ ends as
        // group0[0], group1[0], group2[0].
        for (int i = 0; i < groups_.Length; ++i)
        {
            groups_[i].setSlot(groups_[i].slots_.Length, null, groups_[i].id_);
            groups_[i].setSlotInput(SummonMonsterScrollItem.DraggableDirection.All);
            for (int j = lastIndex; j < groups_[i].slots_.Length + lastIndex; j++)
            {
                allSlots_.Add(groups_[i].slots_[j - lastIndex]);
            }
            lastIndex += groups_[i].slots_.Length;
        }

        // Fills the panel's labels and log button.
        rentalPanel_.Setup();
        setupListPage(true, -1);

        // The slots must be filled before the masks are applied, because setSlotMonsterMask
        // compares list items against slot contents.
        setRentMonstersSlot();
        // Tour ids and the defense id must be loaded before setMaskForNotAvailableRentMonster,
        // since cantRental reads both.
        tourMemberIds_ = cache_.getTourLockdMemberList();
        defenseMonsterId_ = cache_.DefenseMonsterId;
        setMaskForNotAvailableRentMonster();

        // メニューとスロットのコンポーネント設定
        listMenu_.TapOutClosedCallback = () => 
        {
            tapListItem(ListSelectItem, null);
        };
        groups_[(int)Kind.Atk].SlotMenu.TapOutClosedCallback = () =>
        {
            tapGroupItem((int)Kind.Atk, groups_[(int)Kind.Atk].SelectItem, null);
        };
        groups_[(int)Kind.Def].SlotMenu.TapOutClosedCallback = () =>
        {
            tapGroupItem((int)Kind.Def, groups_[(int)Kind.Def].SelectItem, null);
        };
        groups_[2].SlotMenu.TapOutClosedCallback = () =>
        {
            tapGroupItem(2, groups_[2].SelectItem, null);
        };
        groups_[(int)Kind.Def].SlotMenu.TapOutClosedCallback = () =>
        {
            tapGroupItem((int)Kind.Def, groups_[(int)Kind.Def].SelectItem, null);
        };
        groups_[2].SlotMenu.TapOutClosedCallback = () =>
        {
            tapGroupItem(2, groups_[2].SelectItem, null);
        };

        // リストがクローズされたときに呼ばれるスイッチ詳細
        System.Action<IUIListObject,int> switchItemCallback = ((obj, index) =>
        {
            SummonMonsterScrollContainer container = ((IUIObject)obj).gameObject.GetComponent<SummonMonsterScrollContainer>();
            for(var i = 0; i < container.ScrollItems.Count; ++i)
            {
                SummonMonsterScrollItem item = container.ScrollItems[i];

                if (setSlotMonsterMask(item))
                {
                    continue;
                }

                if (cantRental(item.Status))
                {
                    setMonsterMask(item);
                }
            }
        });
        list_.switchItemCallback_ = switchItemCallback;
    }

    /// <summary>
    /// Reads one rental id per RentalAssort value 0..Count-1 from the cache; an id of 0 or less
    /// leaves slot i untouched, and otherwise the monster goes into allSlots_[i] and its list entry
    /// is marked as rented. allSlots_ must hold at least RentalMonsters.Count slots.
    /// </summary>
    private void setRentMonstersSlot()
    {
        for (int i = 0, max = cache_.RentalMonsters.Count; i < max; ++i)
        {
            summonMonsterStatus statu = null;
            summonMonsterCache.RentalAssort assort = (summonMonsterCache.RentalAssort)i;
            int monsterId = cache_.GetRentalMonsterId(assort);
            if(monsterId>0)
            {
                statu = cache_.getMonsterStatus(monsterId);
            }
            if(statu!=null)
            {
                allSlots_[i].set(statu, list_.ParamviewType, true);
                SummonMonsterScrollItem narrowMonster = list_.getScrollItem(statu);
                setSelectingRentalNoMask(narrowMonster);
            }
        }
    }
    private void setMaskForNotAvailableRentMonster()
    {
        // The predicate overload returns every list item whose status fails cantRental.
        List<SummonMonsterScrollItem> notAvailableMonsters = list_.getScrollItem((summonMonsterStatus st) => cantRental(st));
        foreach (SummonMonsterScrollItem item in notAvailableMonsters)
        {
            setMonsterMask(item);
        }
    }
    /// <summary>
    /// Returns true, after marking the item as rented, when its monster id equals that of any
    /// filled slot; returns false for a null item or no match, so callers know whether to apply
    /// further masks.
    /// </summary>
    private bool setSlotMonsterMask(SummonMonsterScrollItem item)
    {
        if(item == null)
        {
            return false;
        }
        for (int i = 0; i < allSlots_.Count; i++)
        { 
            if (allSlots_[i].MonsterItem.Status != null && allSlots_[i].MonsterItem.Status.Id == item.Status.Id)
            {
                setSelectingRentalNoMask(item);
                return true;
            }
        }
        return false;
    }
    private bool isTourMonster(int id)
    {
        // An empty tour list short-circuits to false before Contains runs.
        bool isTour = (tourMemberIds_.Count > 0 && tourMemberIds_.Contains(id));
        return isTour;
    }
    private bool isDefenseMonster(int id)
    {
        bool isDefense = (id == defenseMonsterId_);
        return isDefense;
    }
    /// <summary>
    /// The marker picks tour before defense; a monster excluded only by rarity gets no marker but
    /// still loses input.
    /// </summary>
    private void setMonsterMask(SummonMonsterScrollItem item)
    {
        int monsterId = item.Status.Id;
        if (isTourMonster(monsterId))
        {
            item.setMarker("Tour");
        }
        else if (isDefenseMonster(monsterId))
        {
            item.setMarker("Defense");
        }
        item.setEnableInput(false);
    }
    /// <summary>
    /// Unrentable when rarity is 5 or more, the monster is on a tour, or it is the defense monster;
    /// for example Rare 4, not on a tour and not the defense monster returns false.
    /// </summary>
    private bool cantRental(summonMonsterStatus st)
    {
        if (st.Rare >= 5)
        {
            return true;
        }
        if (isTourMonster(st.Id))
        {
            return true;
        }
        if (isDefenseMonster(st.Id))
        {
            return true;
        }
        return false;
    }

    // 別レイヤーのアイテムを閉じたりする時にマーカー情報がバグるのでリセット
    protected override void resetListItemMarker(SummonMonsterScrollItem item)
    {
        // After clearing, the rental marker is restored if the monster still sits in a slot.
        item.setMarker(null);
        setSlotMonsterMask(item);
    }
    // ページ移動
    protected override void pageMove()
    {
        if(isSelectedListItem())
        {
            listMenuClose();
            list_.sortEnabled(true);
            for (int i = 0; i < groups_.Length; i++)
            {
                if (groups_[i].SlotMenu.IsOpen && groups_[i].SelectItem != null)
                {
                    if(groups_[i].SelectItem.Status == null)
                    {
                        groups_[i].SlotMenu.setButton(false, string.Empty, null);
                    }
                    else
                    {
                        // Copies of i and the group are captured because the for-loop variable is
                        // shared by every lambda and would read groups_.Length when a button is
                        // pressed; SelectItem itself is still read at press time.
                        int index = i;
                        SlotGroup group = groups_[i];
                        groups_[i].SlotMenu.setButton(true,
                            MessageTableAccessor.Instance.getMessage("SystemMsg_Remove"),
                            () => removeRental(index, group.SelectItem));
                    }
                }
            }

        }
    }
    // ソートされた時に
    protected override void sortCallBack()
    {
        // Closes the list menu, re-marks the list entry of each monster that is in a slot, then
        // reapplies the unrentable masks.
        listMenuClose();
        list_.sortEnabled(true);
        for (int i = 0; i < allSlots_.Count; i++)
        {
            if (allSlots_[i].MonsterItem.Status != null)
            {
                SummonMonsterScrollItem narrowMonster = list_.getScrollItem(allSlots_[i].MonsterItem.Status);
                setSelectingRentalNoMask(narrowMonster);
            }
        }
        setMaskForNotAvailableRentMonster();
    }

    // グループアイテムのロングタップ開閉
    protected override void tapGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
    {
        if (item == null)
        {
            return;
        }
        SlotGroup selectGroup = groups_[groupIndex];

        // メニューが開いているときは閉じる
        for (int i = 0; i < groups_.Length; i++)
        {
            if (groups_[i].SlotMenu.IsOpen)
            {
                soundPlayer_.sePlay("nt_sys_001");
                groups_[i].closeMenu();
                return;
            }
        }

        // 同じItemならユニット選択状態を解除
        if (item == selectGroup.SelectItem)
        {
            soundPlayer_.sePlay("nt_sys_001");
            selectGroup.SelectItem.setMarker(null);
            selectGroup.SelectItem = null;
            return;
        }

        selectGroup.SlotMenu.open(item, item.Status);
        soundPlayer_.sePlay("nt_sys_000");
        selectGroup.SelectItem = item;
        item.setMarker(string.Empty);
        changeSlotMenuButton(isSelectedListItem());
    }
    //ユニットドラッグ アイテムを選択青くする
    protected override void dragStartGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
    {
        dragStart(item);
        if (item == null || item.Status == null)
        {
            return;
        }

        // 選択Mask出す
        SummonMonsterScrollItem narrowMonster = list_.getScrollItem(item.Status);
        if (narrowMonster != null)
        {
            narrowMonster.setInSelecting();
        }

        if (isDuplicatedGroup(groupIndex))
        {
            SummonMonsterScrollItem other = getListItemEqualOtherAtkRental(groupIndex);
            if (other != null)
            {
                other.setInSelecting();
            }

            // 攻撃2要素スロットに設定されているモンスターとも被るのでその分も押す
            SlotGroup attack2Slot = groups_[2];
            for (int i = 0; i < attack2Slot.slots_.Length; ++i)
            {
                if (attack2Slot.slots_[i].MonsterItem.Status != null && item.Status.Id == attack2Slot.slots_[i].MonsterItem.Status.Id)
                {
                    attack2Slot.setMask(true);
                    attack2Slot.slots_[i].EnableOverSprite = false;
                }
            }
        }
        else
        {
            for (int i = 0; i < groups_.Length; i++)
            {
                if (i == groupIndex) { continue;  }
                for (int j = 0; j < groups_[i].slots_.Length; j++)
                {
                    if (groups_[i].slots_[j].MonsterItem != null
                     && groups_[i].slots_[j].MonsterItem.Status != null
                     && groups_[i].slots_[j].MonsterItem.Status.Id == item.Status.Id)
                    {
                        groups_[i].setMask(true);
                        groups_[(int)Kind.Atk].slots_[j].EnableOverSprite = false; 
                        groups_[(int)Kind.Def].slots_[j].EnableOverSprite = false;
                        break;
                    }
                }
            }
        }
    }

    // アイテムを移動したときの処理 groupItem
    protected override void droppedGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
    {
        // ドロップしたときマスクと点滅をオフにする
        dropped(item);
        removeAllGroupAndListMask();
        isEnableAllSlotOverSpriteLighting();

        if (isDropedToGroupItem(dropObject))
        {
            SummonMonsterScrollItem dropItem = dropObject.GetComponent<SummonMonsterScrollItem>();
            if (dropItem.GroupId == groupIndex)
            {
                soundPlayer_.sePlay("nt_sys_001");
                setOnlySelectingListItemEqualDuplicated(groupIndex);
                SummonMonsterScrollItem narrowMonster = list_.getScrollItem(item.Status);
                setSelectingRentalNoMask(narrowMonster);
                list_.sortEnabled(true);
                closeAllMenu();
                return;
            }

            // The target slot's group id is read directly as a RentalAssort value.
            switch ((summonMonsterCache.RentalAssort)dropItem.GroupId)
            {
                case summonMonsterCache.RentalAssort.AttackPriority:
                case summonMonsterCache.RentalAssort.AttackSecondary:
                    // A drag between groups 0 and 1 swaps the two monsters; the target's status is
                    // saved first because setMonster overwrites it.
                    if (isDuplicatedGroup(groupIndex))
                    {
                        //場所入れ替え
                        soundPlayer_.sePlay("nt_sys_000");
                        summonMonsterStatus status = dropItem.Status;
                        dropItem.setMonster(item.Status, list_.ParamviewType);
                        item.setMonster(status, list_.ParamviewType);
                        setOnlySelectingListItemEqualDuplicated(groupIndex);
                        list_.sortEnabled(true);
                        closeAllMenu();
                        return;
                    }
                    else
                    {
                        // 攻撃2つある場合は攻撃スロットに重複して入れることが禁止なので、入れるスロットも上書きする
                        if (isEquelAtkRentalSlotMonsterId(item))
                        {
                            soundPlayer_.sePlay("nt_sys_000");
                            removeRental(groupIndex, item);
                            return;
                        }
                        else
                        {
                            soundPlayer_.sePlay("nt_sys_000");
                            copyRentel(item, dropItem);
                            return;
                        }
                    }
                case summonMonsterCache.RentalAssort.DefensePriority:
                    // Dropping onto a defense slot holding the same monster clears the source
                    // slot; any other drop copies the monster there and keeps the source.
                    if (dropItem.Status != null && item.Status.Id == dropItem.Status.Id)
                    {
                        soundPlayer_.sePlay("nt_sys_000");
                        removeRental(groupIndex, item);
                        return;
                    }
                    else
                    {
                        soundPlayer_.sePlay("nt_sys_000");
                        copyRentel(item, dropItem);
                        setOnlySelectingListItemEqualDuplicated(groupIndex);
                    }
                    break;
                default:
                    // ドラッグ中に　なにか前提条件を無視した並び順変更が起こった時
                    break;
            }
        }
        else
        {
            // Also true when dropObject is null, so the dropped item is removed.
            bool isRemove = hasRemoveDropSrc(item, dropObject, groupIndex);
            if (isRemove)
            {
                soundPlayer_.sePlay("nt_sys_000");
                removeRental(groupIndex, item);
            }
            else
            {
                soundPlayer_.sePlay("nt_sys_000");
                // Reaching here means hasRemoveDropSrc saw a non-null target carrying a
                // SummonMonsterScrollItem, so dropItem is non-null; exchangeRentel gives the
                // dragged slot the target's monster.
                SummonMonsterScrollItem dropItem = dropObject.GetComponent<SummonMonsterScrollItem>();
                exchangeRentel(item, dropItem);
                setOnlySelectingListItemEqualDuplicated(groupIndex);
            }
        }
    }
    // タップしたリストのアイテムを開く
    protected override void tapListItem(SummonMonsterScrollItem item, GameObject dropObject)
    {
        if(item == null || item.Status==null)
        {
            return;
        }
        if(!isSelectedListItem())
        {
            openListMenuTapListItem(item);
        }
        else
        {
            if (ListSelectItem.Status.Id != item.Status.Id)
            {
                openListMenuTapListItem(item);
            }
            else
            {
                closeListMenuTapListItem();
            }
        }
    }
    // ドラッグしたとき（リスト）
    protected override void dragStartListItem(SummonMonsterScrollItem item, GameObject dropObject)
    {
        dragStart(item);
        //メニュー表示・選択状態解除
        if (isSelectedListItem())
        {
            listMenuClose();
            list_.sortEnabled(true);
        }

        for (int i = 0; i < groups_.Length; i++)
        {
            for (int j = 0; j < groups_[i].slots_.Length; j++)
            {
                if (groups_[i].slots_[j].MonsterItem != null
                 && groups_[i].slots_[j].MonsterItem.Status != null
                 && groups_[i].slots_[j].MonsterItem.Status.Id == item.Status.Id)
                {
                    groups_[i].setMask(true);
                    groups_[(int)Kind.Atk].slots_[j].EnableOverSprite = false;
                    groups_[(int)Kind.Def].slots_[j].EnableOverSprite = false;
                    break;
                }
            }
        }
        dropListMaskObj_.SetActive(true);
    }
    // アイテムを移動したときの処理
    protected override void droppedListItem(SummonMonsterScrollItem item, GameObject dropObject)
    {
        // ドロップしたときマスクと点滅をオフにする
        dropped(item);
        removeAllGroupAndListMask();
        isEnableAllSlotOverSpriteLighting();
        // 他に枠が無い
        if (dropObject == null)
        {
            soundPlayer_.sePlay("nt_sys_001");
            setSlotMonsterMask(item);
            return;
        }
        // 他に枠が無い
        SummonMonsterScrollItem drop = dropObject.GetComponent<SummonMonsterScrollItem>();
        if (drop == null)
        { // ドロップ対象がモンスターではない時の処理
            soundPlayer_.sePlay("nt_sys_001");
            setSlotMonsterMask(item);
        }
        else
        {
            // Example: dropping onto group 2 is refused if group 2 already holds that id; dropping
            // onto group 0 or 1 is refused if either of them holds it.
            if (isDuplicatedGroupSlot(drop.GroupId, item.Status.Id))
            {
                soundPlayer_.sePlay("nt_sys_001");
                setSlotMonsterMask(item);
            }
            else
            { // リスト要素を入れた時
                if (drop.Status == null)
                { // モンスターが空枠にドロップされたら
                    soundPlayer_.sePlay("nt_sys_000");
                    drop.setMonster(item.Status, list_.ParamviewType);
                    setSelectingRentalNoMask(item);
                    list_.sortEnabled(true);
                    closeAllMenu();
                }
                else
                { // 別の要素同士を入れ替えた時
                    if (drop.IsScrollListItem())
                    { // 置く先がScrollItemの時
                        soundPlayer_.sePlay("nt_sys_001");
                        setSlotMonsterMask(item);
                    }
                    else
                    {
                        soundPlayer_.sePlay("nt_sys_000");
                        exchangeRentel(drop, item);
                    }
                }
            }
        }
    }

    /// <summary>
    /// True only for a non-null object carrying a SummonMonsterScrollItem that reports itself as a
    /// group item.
    /// </summary>
    private bool isDropedToGroupItem(GameObject dropObject)
    {
        if (dropObject != null)
        {
            SummonMonsterScrollItem dropItem = dropObject.GetComponent<SummonMonsterScrollItem>();
            if (dropItem != null && dropItem.IsGroupItem())
            {
                return true;
            }
        }
        return false;
    }
    // 選択中の枠オブジェクトのボタンを変更する
    private void changeSlotMenuButton(bool isOpenListMenu)
    {
        int groupNo = isSelectItemMenuAnyGroup();
        if (groupNo != -1)
        {
            SlotGroup selectGroup = groups_[groupNo];
            if (isOpenListMenu)
            { // リストが開かれているとき
                //=========================================
                // リスト開いている状態でスロットの交換
                //=========================================
                if (selectGroup.SelectItem.Status == null)
                {// 枠に入ってるのが空
                    // 該当モンスターが攻撃2 or 防御として入っている場合は入れられない
                    if (!isDuplicatedGroupSlot(groupNo, ListSelectItem.Status.Id))
                    {
                        selectGroup.SlotMenu.setButton(true, MessageTableAccessor.Instance.getMessage("SystemMsg_Set"),
                                                       () => exchangeRentel(selectGroup.SelectItem, ListSelectItem));
                    }
                    else
                    {
                        selectGroup.SlotMenu.setButton(false, string.Empty);
                    }
                }
                else
                {// 入れてあるモンスターがいるとき
                    // 該当モンスターが攻撃2 or 防御として入っている場合は入れられない
                    if (!isDuplicatedGroupSlot(groupNo, ListSelectItem.Status.Id))
                    {
                        selectGroup.SlotMenu.setButton(true, MessageTableAccessor.Instance.getMessage("SystemMsg_Change"),
                                                       () => exchangeRentel(selectGroup.SelectItem, ListSelectItem));
                    }
                    else
                    { // 該当モンスターが入った場合は、Src側を消す
                        selectGroup.SlotMenu.setButton(true, MessageTableAccessor.Instance.getMessage("SystemMsg_Remove"),
                                                       () => removeRental(groupNo, selectGroup.SelectItem));
                    }
                }
            }
            else
            {
                //==============================
                // 枠選択状態でリスト開いてない状態
                //==============================
                if (selectGroup.SelectItem.Status == null)
                {// 枠に入ってるのが空
                    selectGroup.SlotMenu.setButton(false, string.Empty);
                }
                else
                {
                    selectGroup.SlotMenu.setButton(true, MessageTableAccessor.Instance.getMessage("SystemMsg_Remove"),
                                                   () => removeRental(groupNo, selectGroup.SelectItem));
                }
            }
        }
    }
    /// <summary>
    /// Selects the item, opens its menu and switches any open slot menu to the list-selected
    /// buttons.
    /// </summary>
    private void openListMenuTapListItem(SummonMonsterScrollItem item)
    {
        soundPlayer_.sePlay("nt_sys_000");
        setSelectedListItem(item);
        openListMenu(item);
        changeSlotMenuButton(true);
    }
    /// <summary>
    /// Releases the selection, closes the list menu and returns any open slot menu to its no-list
    /// buttons.
    /// </summary>
    private void closeListMenuTapListItem()
    {
        soundPlayer_.sePlay("nt_sys_001");
        releaseSelectedListItem();
        listMenu_.close();
        list_.sortEnabled(true);
        changeSlotMenuButton(false);
    }

    /// <summary>
    /// True for a null target, a target without a SummonMonsterScrollItem, a target holding an
    /// unrentable monster, a target holding the same monster, or a target holding the monster in
    /// slot 0 of the other group of the 0/1 pair. Example: dragging from group 0 onto the list
    /// entry of the same monster returns true, so the slot is cleared.
    /// </summary>
    private bool hasRemoveDropSrc(SummonMonsterScrollItem srcItem, GameObject dropObject, int groupIndex)
    {
        
        bool hasRemoveDropSrc = false;

        if (dropObject != null)
        {
            SummonMonsterScrollItem dropItem = dropObject.GetComponent<SummonMonsterScrollItem>();
            bool dropItemIsNull = dropItem == null || (dropItem.Status != null && cantRental(dropItem.Status));
            bool isSwitchSameItem = dropItem != null && dropItem.Status != null && dropItem.Status.Id == srcItem.Status.Id;
            bool equalIsAtkRetalSlot = false;
            if (dropItem != null && dropItem.Status != null)
            {// 攻撃２の時重複禁止のため、攻撃２の入れ替えもcheckが必要
                SummonMonsterScrollItem equelItem = getListItemEqualOtherAtkRental(groupIndex);
                if(equelItem != null && equelItem.Status != null)
                {
                    if(dropItem.Status.Id == equelItem.Status.Id)
                    {
                        equalIsAtkRetalSlot = true;
                    }
                }
            }

            hasRemoveDropSrc = isSwitchSameItem || dropItemIsNull || equalIsAtkRetalSlot;
        }
        else
        {// 核融合でリスト外に出しているアイテムのため削除
            hasRemoveDropSrc = true;
        }

        return hasRemoveDropSrc;
    }

    // グループ内の同じモンスターを選択中にする return null 攻撃／防御どっちかを入れ替えたのかわかんないので処理しない
    private SummonMonsterScrollItem getListItemEqualOtherAtkRental(int groupIndex)
    {
        SummonMonsterScrollItem retItem = null;
        if (isDuplicatedGroup(groupIndex))
        {
            if (groupIndex == (int)Kind.Atk)
            {
                if (groups_[(int)Kind.Atk + 1].slots_[0].MonsterItem.Status != null)
                {
                    retItem = list_.getScrollItem(groups_[(int)Kind.Def].slots_[0].MonsterItem.Status);
                }
            }
            else
            {
                if (groups_[(int)Kind.Atk].slots_[0].MonsterItem.Status != null)
                {
                    retItem = list_.getScrollItem(groups_[(int)Kind.Atk].slots_[0].MonsterItem.Status);
                }
            }

        }
        return retItem;
    }

    /// <summary>
    /// For groups 0 and 1 only, re-marks as rented the list entry of every monster in those two
    /// groups; a drag from group 2 changes nothing.
    /// </summary>
    private void setOnlySelectingListItemEqualDuplicated(int dragGroupIndex)
    {
        if (isDuplicatedGroup(dragGroupIndex))
        {
            SlotGroup attack = groups_[(int)Kind.Atk];
            for (int i = 0; i < attack.slots_.Length; ++i)
            {
                if (attack.slots_[i].MonsterItem.Status != null)
                {
                    setSelectingRentalNoMask(list_.getScrollItem(attack.slots_[i].MonsterItem.Status));
                }
            }
            attack = groups_[(int)Kind.Def];
            for (int i = 0; i < attack.slots_.Length; ++i)
            {
                if (attack.slots_[i].MonsterItem.Status != null)
                {
                    setSelectingRentalNoMask(list_.getScrollItem(attack.slots_[i].MonsterItem.Status));
                }
            }
        }
    }

    /// <summary>
    /// After a slot changes, the old list entry keeps its rental marker if the monster is still in
    /// any slot and is otherwise unmarked; a null item or status is ignored. Example: a monster in
    /// groups 0 and 2 removed from group 0 stays marked.
    /// </summary>
    private void removeListItemMask(SummonMonsterScrollItem item)
    {
        // 他のスロット内に被ってるかチェック
        if (item == null || item.Status == null)
        {
            return;
        }
        for (int i = 0; i < allSlots_.Count; i++)
        {
            if (allSlots_[i].MonsterItem.Status != null && allSlots_[i].MonsterItem.Status.Id == item.Status.Id)
            {
                setSelectingRentalNoMask(item);
                return;
            }
        }
        setSelectingRentalNoMask(item, false);
    }

    /// <summary>
    /// Returns the lowest index of a group with a selection and an open menu, or -1 if there is
    /// none.
    /// </summary>
    private int isSelectItemMenuAnyGroup()
    {
        for (int i = 0; i < groups_.Length; ++i)
        {
            if (groups_[i].SelectItem != null && groups_[i].SlotMenu.IsOpen)
            {
                return i;
            }
        }
        return -1;
    }
    private bool isSelectedItemStatusAnyGroup()
    {
        for (int i = 0; i < groups_.Length; ++i)
        {
            if (groups_[i].SelectItem != null && groups_[i].SelectItem.Status != null)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Turns back on every slot overlay that the drag start switched off.
    /// </summary>
    private void isEnableAllSlotOverSpriteLighting()
    {
        for (int i = 0; i < groups_.Length; ++i)
        {
            for (int j = 0; j < groups_[i].slots_.Length; j++)
            {
                groups_[i].slots_[j].EnableOverSprite = true;
            }
        }
    }
    /// <summary>
    /// Undoes the group masks and the list drop mask shown while dragging.
    /// </summary>
    private void removeAllGroupAndListMask()
    {
        for (int i = 0; i < groups_.Length; i++)
        {
            groups_[i].setMask(false);
        }
        dropListMaskObj_.SetActive(false);
    }

    /// <summary>
    /// True for groups 0 and 1, the pair that shares one no-duplicates rule.
    /// </summary>
    private bool isDuplicatedGroup(int groupId)
    {
        return (groupId == (int)Kind.Atk || groupId == (int)Kind.Def);
    }
    /// <summary>
    /// Searches groups 0 and 1 only; a null item or status returns false.
    /// </summary>
    private bool isEquelAtkRentalSlotMonsterId(SummonMonsterScrollItem item)
    {
        if (item == null || item.Status == null)
        {
            return false;
        }

        for(int i=0; i<groups_.Length;++i)
        {
            if (!isDuplicatedGroup(i))
            {
                continue;
            }
            for (int j = 0; j < groups_[i].slots_.Length; ++j)
            {
                if (groups_[i].slots_[j].MonsterItem.Status != null && groups_[i].slots_[j].MonsterItem.Status.Id == item.Status.Id)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// An empty slot or missing item never matches.
    /// </summary>
    private bool isEqualUserMonsterId(int srcGroupId, int srcSlotId, int dstUserMonsterId)
    {
        SummonMonsterScrollItem item = groups_[srcGroupId].slots_[srcSlotId].MonsterItem;
        if (item != null && item.Status != null && item.Status.Id == dstUserMonsterId)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// For group 2, true when group 2 already holds the id; for groups 0 and 1, true when either of
    /// them holds it.
    /// </summary>
    private bool isDuplicatedGroupSlot(int groupId, int userMonsterId)
    {
        if (!isDuplicatedGroup(groupId))
        {
            for (int i = 0; i < groups_[2].slots_.Length; ++i)
            {
                if (isEqualUserMonsterId(2, i, userMonsterId))
                {
                    return true;
                }
            }
        }
        else
        {
            for (int i = 0; i < groups_.Length; i++)
            {
                if (!isDuplicatedGroup(i))
                {
                    continue;
                }
                for (int j = 0; j < groups_[i].slots_.Length; j++)
                {
                    if (isEqualUserMonsterId(i, j, userMonsterId))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    private void closeAllGroupMenu()
    {
        for (int i = 0; i < groups_.Length; i++)
        {
            if (groups_[i].SlotMenu.IsOpen)
            {
                groups_[i].closeMenu();
            }
        }
    }
    private void closeAllMenu()
    {
        listMenuClose();
        closeAllGroupMenu();
    }

    /// <summary>
    /// Null-tolerant; true sets the rental marker and false sets the out-of-selection state.
    /// </summary>
    private void setSelectingRentalNoMask(SummonMonsterScrollItem scrollListItem, bool isActive = true)
    {
        if(scrollListItem!=null)
        {
            if (isActive)
            {
                scrollListItem.setInRental();
            }
            else
            {
                scrollListItem.setOutSelect();
            }
        }
    }

    // Group入れ替え
    private void exchangeRentel(SummonMonsterScrollItem slotItem, SummonMonsterScrollItem listItem)
    {
        SummonMonsterScrollItem oldScrollListItem = list_.getScrollItem(slotItem.Status);
        slotItem.setMonster(listItem.Status, list_.ParamviewType);
        setSelectingRentalNoMask(listItem);
        removeListItemMask(oldScrollListItem);
        list_.sortEnabled(true);
        closeAllMenu();
    }
    // 複製
    private void copyRentel(SummonMonsterScrollItem srcSlotItem, SummonMonsterScrollItem dstSlotItem)
    {
        SummonMonsterScrollItem oldScrollListItem = list_.getScrollItem(dstSlotItem.Status);
        dstSlotItem.setMonster(srcSlotItem.Status, list_.ParamviewType);
        setSelectingRentalNoMask(list_.getScrollItem(srcSlotItem.Status));
        removeListItemMask(oldScrollListItem);
        list_.sortEnabled(true);
        closeAllMenu();
    }
    // 削除
    private void removeRental(int groupIndex, SummonMonsterScrollItem item)
    {
        if (item == null)
        {
            list_.sortEnabled(true);
            return;
        }
        SummonMonsterScrollItem scrollListItem = list_.getScrollItem(item.Status);
        groups_[groupIndex].slots_[item.SlotId].remove();
        removeListItemMask(scrollListItem);
        setOnlySelectingListItemEqualDuplicated(groupIndex);
        list_.sortEnabled(true);
        closeAllMenu();
    }

    /// <summary>
    /// One id per slot in allSlots_ order, with 0 for an empty slot; slots holding 12, nothing and
    /// 40 give [12, 0, 40].
    /// </summary>
    private List<int> getRentalMonstersInSlots()
    {
        List<int> rentalMonsters = new List<int>();
        for(int i=0; i<allSlots_.Count;++i)
        {
            if(allSlots_[i].MonsterItem != null && allSlots_[i].MonsterItem.Status != null)
            {
                rentalMonsters.Add(allSlots_[i].MonsterItem.Status.Id);
            }
            else
            {
                rentalMonsters.Add(0);
            }
        }
        return rentalMonsters;
    }
    private bool isChangedRentalMosnters(List<int> rentalMonsterIds)
    {
        return cache_.isChangedRentalMosnters(rentalMonsterIds);
    }
    /// <summary>
    /// Does nothing while a save is pending or when the ids match the cache. The cache is updated
    /// only in the request callback, so a later call compares against the ids that were sent.
    /// </summary>
    private void toDecide()
    {
        if (saving_)
            return;

        List<int> rentalMonsterIds = getRentalMonstersInSlots();
        if (!isChangedRentalMosnters(rentalMonsterIds))
            return;

        //メニューを開いていたら、閉じる
        closeAllMenu();

        // 連続で通信してしまうと鯖側が完全に変更される前にいちどめの変更が呼ばれてしまい
        // クライアントとサーバーで値が異なる結果になってしまう
        UIManager.instance.LockInput();
        saving_ = true;
        ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender)
        {
            WebApiClient apiClient = (WebApiClient)sender;
            apiClient.setRentalMonsters(rentalMonsterIds, (result) =>
            {
                // 設定完了
                UIManager.instance.UnlockInput();
                saving_ = false;
                cache_.RentalMonsters = rentalMonsterIds;
            });
        });
    }

    //TO 戻る
    private void toBack()
    {
        if (!IsFowardScene || isDeleting)
        {
            return;
        }
        HudMain.Instance.popLayout();
        onDelete(null);
        HudMain.MultiTouchEnable = true;
    }
    //Close
    protected override IEnumerator onClose()
    {
        toDecide();
        list_.freeList();
        for (int i = 0; i < groups_.Length; ++i)
        {
            groups_[i].freeSlots();
        }
        HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
        return base.onClose();
    }
}
