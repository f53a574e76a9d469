/*
 * One monster cell, used either in a summon list or in a deck slot. init borrows a monsterIcon
 * from the shared pool, and setMonster shows a status on it. Marker, frame and deck-number sprites
 * are laid on top to show why a monster cannot be picked. setListInput installs listDragInputDel,
 * which turns a long enough drag in the allowed direction into a SummonMonsterDragItem; taps, drag
 * starts and drops are reported through delegates set by the owner. CanTap and IsDraggable gate
 * both input paths, and the marker helpers change them through setEnableInput. init must run
 * before setMonster or any marker call, and free returns the icon to the pool.
 */
using System;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(UIButton))]
public class SummonMonsterScrollItem : MonoBehaviour
{
    /// <summary>
    /// Value of GroupId and SlotId for an item that belongs to no group. It is also the default
    /// deck index and deck colour argument.
    /// </summary>
    private const int invalidId = -1;
    /// <summary>
    /// Minimum vertical pointer travel for Up and Down dragging. dragDistanceAll is the squared
    /// radius for All, compared with the squared offset so no square root is needed.
    /// </summary>
    private const float dragDistance_y = 30f;
    private const float dragDistanceAll = 30f * 30f;

    public enum DraggableDirection
    {
        Up,
        None,
        Down,
        All
    }

    [SerializeField]
    Transform markerParent_;
    /// <summary>
    /// Marker sprite, instantiated once in init under markerParent_ and kept across later init
    /// calls.
    /// </summary>
    PackedSprite maraker_;
    [SerializeField]
    PackedSprite frame_;
    [SerializeField]
    Vector2 size_;
    [SerializeField]
    SpriteText markerText_;
    [SerializeField]
    BTButton deckNumber_;
    /// <summary>
    /// deckNumberBgColor_ is indexed directly by deckColorIndex. deckNumberColor_ holds two
    /// entries, chosen by getDeckNumberColor.
    /// </summary>
    [SerializeField]
    Color[] deckNumberBgColor_;
    [SerializeField]
    Color[] deckNumberColor_;
    [SerializeField]
    PackedSprite rareAnim_;
    public PackedSprite evolMarker_;

    monsterIcon icon_;

    /// <summary>
    /// Last reason recorded by setUnselectable. init resets it to Selectable, and it is read only
    /// to keep reinforcement markers off a defense monster.
    /// </summary>
    summonMonsterCache.UnSelectableType unselectableType_;

    summonItemInputDelegate tapDel_;
    DraggableDirection direction_;
    summonItemInputDelegate droppedDel_;
    summonItemInputDelegate dragStartDel_;

    System.Action<SummonMonsterScrollItem> fromDetailCallback_;

    public bool IsDraggable
    {
        get;
        private set;
    }
    public bool CanTap
    {
        get;
        set;
    }
    public int GroupId
    {
        get;
        private set;
    }
    public int SlotId
    {
        get;
        private set;
    }
    /// <summary>
    /// An item created without a group id counts as a plain scroll list item; any other id marks it
    /// as a group slot item.
    /// </summary>
    public bool IsScrollListItem()
    {
        return GroupId == invalidId;
    }
    public bool IsGroupItem()
    {
        return GroupId != invalidId;
    }

    public summonMonsterStatus Status
    {
        get
        {
            return icon_.MonsterStatus;
        }
    }

    public bool CanDetailProtect
    {
        set
        {
            GetComponent<summonToDetailButton>().canProtect = value;
        }
    }

    public void setFromDetailCallback(System.Action<SummonMonsterScrollItem> fromDetailCallback)
    {
        fromDetailCallback_ = fromDetailCallback;
    }

    /// <summary>
    /// Hides every overlay, takes an icon from the pool and parents it here, hooks the detail
    /// button's return callback, creates the marker if needed, and finally clears the marker. Group
    /// and slot default to invalidId for list items.
    /// </summary>
    public void init(int groupId = invalidId, int slotId = invalidId)
    {
        frame_.gameObject.SetActive(false);
        markerParent_.gameObject.SetActive(false);
        rareAnim_.gameObject.SetActive(false);
        evolMarker_.gameObject.SetActive(false);

        icon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
        icon_.free();
        icon_.transform.parent = transform;
        icon_.transform.localPosition = Vector3.zero;
        icon_.SetSize(size_.x, size_.y);

        summonToDetailButton detailBtn = GetComponent<summonToDetailButton>();

        // The callback reads fromDetailCallback_ only when it is invoked, so setFromDetailCallback
        // works whether it is called before or after init.
        detailBtn.backDelegate_ = delegate ()
        {
            if (fromDetailCallback_ != null)
            {
                fromDetailCallback_.Invoke(this);
            }
        };

        rareAnim_.SetSize(size_.x, size_.y);
        // Only the first init loads the language-specific marker prefab; later init calls reuse
        // the existing marker.
        if (maraker_ == null)
        {
            string settingLanguage = ServiceLocator<Configs>.Instance.getLanguageAssetName();
            GameObject markerObj = SceneResources.load<GameObject>(settingLanguage, "marker");
            GameObject marker = GameObject.Instantiate(markerObj) as GameObject;
            maraker_ = marker.GetComponent<PackedSprite>();
            maraker_.transform.parent = markerParent_;
            maraker_.transform.localScale = Vector3.one;
            maraker_.transform.localPosition = Vector3.zero;
        }
        GroupId = groupId;
        SlotId = slotId;

        unselectableType_ = summonMonsterCache.UnSelectableType.Selectable;

        maraker_.SetSize(size_.x, size_.y);
        evolMarker_.gameObject.SetActive(false);
        setMarker(null);
    }

    /// <summary>
    /// Three outcomes. A null status hides the icon and leaves tapping enabled. A negative Level
    /// marks the monster as not collected. Otherwise the rare animation runs for Rare above 3 (4 or
    /// more), the lower-right icon and marker are cleared, and tap and drag are both enabled.
    /// </summary>
    public void setMonster(summonMonsterStatus status, monsterIcon.ParameterView paramView, bool statusTextEnable = true)
    {
        summonToDetailButton detailBtn = GetComponent<summonToDetailButton>();

        detailBtn.Status = status;
        if (status == null)
        {
            icon_.setup(null, (int)size_.x, (int)size_.y, monsterIcon.ParameterView.None);
            icon_.gameObject.SetActive(false);
            rareAnim_.gameObject.SetActive(false);
            CanTap = true;
            return;
        }

        icon_.gameObject.SetActive(true);

        icon_.setup(status, paramView);
        icon_.SetSize((int)size_.x, (int)size_.y);
        icon_.IconColor = Color.white;

        // Uncollected case: the detail status is cleared, the nonCollect marker is shown and the
        // icon shrinks to zero size. Tap and drag are turned off without graying the icon, because
        // colorChange is passed as false.
        if (status.Level < 0)
        {
            detailBtn.Status = null;
            rareAnim_.gameObject.SetActive(false);
            setMarker("nonCollect");
            markerParent_.localScale = Vector3.one;
            frame_.gameObject.SetActive(false);
            icon_.SetSize(0, 0);
            setEnableInput(false, false);
            return;
        }

        if (status.Rare > 3)
        {
            rareAnim_.gameObject.SetActive(true);
        }
        else
        {
            rareAnim_.gameObject.SetActive(false);
        }

        icon_.SetActiveStatusText(statusTextEnable);
        clearLowerRightIcon();
        setMarker(null);
        CanTap = true;
        IsDraggable = true;
    }

    /// <summary> ステータス以外を表示しないバージョン </summary>
    public void setMonster(summonMonsterStatus status)
    {
        summonToDetailButton detailBtn = GetComponent<summonToDetailButton>();

        detailBtn.Status = status;
        icon_.setup(status, (int)size_.x, (int)size_.y, monsterIcon.ParameterView.None);

        if (status == null)
        {
            icon_.gameObject.SetActive(false);
            rareAnim_.gameObject.SetActive(false);
            CanTap = true;
            return;
        }

        if (status.Rare > 3)
        {
            rareAnim_.gameObject.SetActive(true);
        }
        else
        {
            rareAnim_.gameObject.SetActive(false);
        }
    }

    public void setParameterView(monsterIcon.ParameterView paramView)
    {
        icon_.changeViewType(paramView);
    }

    /// <summary>
    /// Installed as the UIButton input delegate. A DRAG event spawns a drag icon only when dragging
    /// is allowed, a monster is shown, and the offset from the press point passes the threshold for
    /// the direction. A TAP event calls tapDel_ only while CanTap is true.
    /// </summary>
    void listDragInputDel(ref POINTER_INFO ptr)
    {
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.DRAG:
                {
                    if (direction_ == DraggableDirection.None
                        || IsDraggable == false
                        || icon_.MonsterStatus == null)
                    {
                        return;
                    }

                    // The offset is measured from where the press started, so the threshold
                    // applies to the whole gesture rather than to one frame.
                    Vector3 d = ptr.devicePos - ptr.origPos;

                    if (direction_ == DraggableDirection.Up)
                    {
                        if (d.y < 0)
                        {
                            return;
                        }

                        // For example, Up with d.y of 31 starts a drag. A value of 30 or less, or
                        // any downward movement, does not.
                        if (d.y > dragDistance_y)
                        {
                            createDraggableIcon(ref ptr);
                        }
                    }
                    else if (direction_ == DraggableDirection.Down)
                    {
                        if (d.y > 0)
                        {
                            return;
                        }
                        if (-dragDistance_y > d.y)
                        {
                            // Down and All skip creating the icon while maraker_ reports Clipped;
                            // Up does not make this check.
                            if (maraker_.Clipped)
                            {
                                return;
                            }

                            createDraggableIcon(ref ptr);
                        }
                    }
                    else if (direction_ == DraggableDirection.All)
                    {
                        // For example, a move of (20, 20) has squared length 800, which is below
                        // 900, so nothing happens. A move of (20, 25) gives 1025 and starts a
                        // drag.
                        if (d.x * d.x + d.y * d.y < dragDistanceAll)
                        {
                            return;
                        }

                        if (maraker_.Clipped)
                        {
                            return;
                        }

                        createDraggableIcon(ref ptr);
                    }
                    break;
                }
            case POINTER_INFO.INPUT_EVENT.TAP:
                {
                    if (tapDel_ != null && CanTap)
                    {
                        tapDel_(this, null);
                    }
                    break;
                }
        }
    }

    SummonMonsterDragItem createDraggableIcon()
    {
        // オブジェクト生成
        GameObject dragObj = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterDragIcon")) as GameObject;
        SummonMonsterDragItem dragItem = dragObj.GetComponent<SummonMonsterDragItem>();

        // Placed 60 units along z from the main camera. The caller then moves it to the pointer.
        dragObj.transform.position = Camera.main.transform.position + Vector3.forward * 60.0f;
        // On drop, dragging is re-enabled first, and then the owner's drop delegate runs with the
        // drop target.
        dragItem.DroppedDel = delegate (GameObject go)
            {
                IsDraggable = true;
                if (droppedDel_ != null)
                {
                    droppedDel_(this, go);
                }
            };

        dragItem.init(dragDistance_y);
        dragItem.setMonster(icon_.MonsterStatus, size_.x, size_.y);

        return dragItem;
    }

    void createDraggableIcon(ref POINTER_INFO ptr)
    {
        GetComponent<summonToDetailButton>().stopToDetail();
        // IsDraggable stays false until the drag item's drop callback sets it back. Further DRAG
        // events on this button therefore return early and cannot spawn a second icon.
        IsDraggable = false;
        SummonMonsterDragItem dragItem = createDraggableIcon();
        UIButton button = dragItem.GetComponent<UIButton>();

        // どうもドラッグその物はボタンが処理しないとおかしくなる（正確にはUIManagerTouchEvent.pressed == button, でないとおかしい）
        // そして１フレーム後、ボタンからドラッグしたオブジェクトを持つ処理をしないと枠を超えた時に問題になる
        UIManager.instance.Retarget(GetComponent<UIButton>(), button);

        // The drag icon keeps its own z and takes x and y from the pointer's screen position.
        Vector3 pos = Camera.main.ScreenToWorldPoint(ptr.devicePos);
        pos.z = button.transform.position.z;
        button.transform.position = pos;
        if (dragStartDel_ != null)
        {
            dragStartDel_(this, null);
        }

        var eventObj = Singleton<InsertEventUIManager>.Instance;
        eventObj.call("deckEditDragStart");
    }

    public void setListInput(DraggableDirection dragDirection)
    {
        GetComponent<UIButton>().SetInputDelegate(listDragInputDel);

        // Direction None disables dragging and every other direction enables it. Later
        // setEnableInput calls can still overwrite IsDraggable.
        direction_ = dragDirection;
        if (direction_ == DraggableDirection.None)
        {
            IsDraggable = false;
        }
        else
        {
            IsDraggable = true;
        }
    }

    public delegate void summonItemInputDelegate(SummonMonsterScrollItem itemObj, GameObject dropTarget);

    public void setTapDelegate(summonItemInputDelegate tapDelegate)
    {
        tapDel_ = tapDelegate;
    }

    public void setDragItemDelegate(summonItemInputDelegate dragStartDelegate, summonItemInputDelegate droppedDelegate)
    {
        droppedDel_ = droppedDelegate;
        dragStartDel_ = dragStartDelegate;
    }

    public void setLongPressDelegate(summonToDetailButton.SummonToDetailDelegate longPressDelegate)
    {
        summonToDetailButton detailBtn = GetComponent<summonToDetailButton>();
        detailBtn.OnLongPressDelegate = longPressDelegate;
    }

    public void clearLowerRightIcon()
    {
        setLowerRightIcon(null);
    }

    public void setTourRecommendIcon()
    {
        setLowerRightIcon("tour");
    }

    /// <summary>
    /// A null frame hides evolMarker_, and so does an empty string; any other string plays that
    /// animation. The parent is activated temporarily around the change and set inactive again
    /// afterward if it started inactive.
    /// </summary>
    private void setLowerRightIcon(string frame)
    {
        if (null == frame)//消す
        {
            evolMarker_.gameObject.SetActive(false);
            return;
        }
        bool isAtive = transform.parent.gameObject.activeSelf;
        if (isAtive == false)
        {
            transform.parent.gameObject.SetActive(true);
        }
        if (frame.Length == 0)
        {
            evolMarker_.gameObject.SetActive(false);
        }
        else
        {
            evolMarker_.gameObject.SetActive(true);
            evolMarker_.PlayAnim(frame);
        }
        if (isAtive == false)
        {
            transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A null frame hides both frame and marker and returns before the parent is touched. An empty
    /// string shows only the frame. Any other string sets the frame, the marker animation, the
    /// marker text and the deck number.
    /// </summary>
    public void setMarker(string frame = null, int deckIndex = invalidId, int deckColorIndex = invalidId)
    {
        if (frame == null)
        {
            frame_.gameObject.SetActive(false);
            markerParent_.gameObject.SetActive(false);
            return;
        }
        bool isAtive = transform.parent.gameObject.activeSelf;
        if (isAtive == false)
        {
            transform.parent.gameObject.SetActive(true);
        }

        if (frame.Length == 0)
        {
            frame_.gameObject.SetActive(true);
            markerParent_.gameObject.SetActive(false);
        }
        else
        {
            frame_.gameObject.SetActive(true);
            markerParent_.gameObject.SetActive(true);
            maraker_.PlayAnim(frame);

            // Only the number frame shows text, and it is one-based: deckIndex 0 displays 1.
            if (deckIndex >= 0 && frame == "number")
            {
                markerText_.Text = (deckIndex + 1).ToString();
            }
            else
            {
                markerText_.Text = string.Empty;
            }

            // A deckColorIndex of 1 or more shows deckNumber_ with the raw zero-based deckIndex as
            // text and the background colour at that index, so deckNumberBgColor_ must have an
            // entry for the largest colour index used. A value of 0 or invalidId hides
            // deckNumber_.
            if (deckColorIndex >= 1)
            {
                deckNumber_.gameObject.SetActive(true);
                deckNumber_.spriteText.SetColor(getDeckNumberColor(deckColorIndex));
                deckNumber_.Text = deckIndex.ToString();
                deckNumber_.Color = deckNumberBgColor_[deckColorIndex];

            }
            else
            {
                deckNumber_.gameObject.SetActive(false);
            }
        }
        if (isAtive == false)
        {
            transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Colour indices 1 and 2 map to deckNumberColor_[0]; 3 and above map to deckNumberColor_[1].
    /// </summary>
    Color getDeckNumberColor(int deckColorIndex)
    {
        int colorNumberIndex;
        if (deckColorIndex < 3)
        {
            colorNumberIndex = 0;
        }
        else
        {
            colorNumberIndex = 1;
        }
        return deckNumberColor_[colorNumberIndex];
    }

    /// <summary>
    /// 選択不可な状態にする
    /// setMarker と違いのは、取得不可メッセージ全部を処理でき getSummonMonsterFail の差をなくすため
    /// </summary>
    public bool setUnselectable(summonMonsterCache.UnSelectableType type, Hashtable param = null)
    {
        // The result is false only when a reinforcement type meets an item already marked
        // DefenseMonster. In that case the marker stays as it was.
        bool ret = true;
        switch (type)
        {
            case summonMonsterCache.UnSelectableType.GuildReinforcement:
            case summonMonsterCache.UnSelectableType.GuildTournamentReinforcement:
                if (unselectableType_ != summonMonsterCache.UnSelectableType.DefenseMonster)
                {
                    setInReinforce(false);
                }
                else
                {
                    ret = false;
                }
                break;
            case summonMonsterCache.UnSelectableType.Tour:
                setInTour();
                break;
            case summonMonsterCache.UnSelectableType.Increase:
                setInIncrease();
                break;
            case summonMonsterCache.UnSelectableType.LegendEvolution:
                setMarker("powerup");
                setEnableInput(false, true);
                break;
            case summonMonsterCache.UnSelectableType.Rental:
                setInRental(false);
                break;
            case summonMonsterCache.UnSelectableType.Coop:
                // Coop sets only the marker and leaves tap, drag and icon colour unchanged.
                setMarker("coop");
                break;
            case summonMonsterCache.UnSelectableType.GuildParty:
            case summonMonsterCache.UnSelectableType.GuildTournamentParty:
                {
                    // The guild party types need param to hold int values under the keys index and
                    // color; these are passed on to the deck number display.
                    int index = (int)param["index"];
                    int colorIndex = (int)param["color"];
                    setInDeck(false, index, colorIndex);
                    break;
                }
            case summonMonsterCache.UnSelectableType.MiniRanking:
                setMarker("league");
                setEnableInput(false, true);
                break;
            case summonMonsterCache.UnSelectableType.Party:
                setInDeck(false);
                break;
            case summonMonsterCache.UnSelectableType.DefenseMonster:
                setInDefenseMonster();
                break;
            case summonMonsterCache.UnSelectableType.Banned:
                setInBanned();
                break;
        }
        // The type is recorded only when ret is true.
        if (ret)
        {
            unselectableType_ = type;
        }
        return ret;
    }

    public void setInSelecting()
    {
        setMarker("selecting");
        setEnableInput(false, true);
    }

    /// <summary>
    /// レンタル選択中
    /// </summary>
    /// <param name="canTap">タップ可能か</param>
    public void setInRental(bool canTap = true)
    {
        setMarker("rentalSelect");
        setEnableInput(canTap, true);
    }

    /// <summary>
    /// ゲート編成中
    /// </summary>
    /// <param name="canTap">タップ可能か</param>
    public void setInReinforce(bool canTap)
    {
        setMarker("rein");
        setEnableInput(canTap, true);
    }

    /// <summary>
    /// デッキ編成中
    /// </summary>
    /// <param name="canTap">タップ可能か</param>
    public void setInDeck(bool canTap, int deckIndex = invalidId, int deckColorIndex = invalidId)
    {
        setMarker("deckSelecting", deckIndex, deckColorIndex);
        setEnableInput(canTap, true);
    }

    public void setInBase()
    {
        setMarker("baseSelecting");
        setEnableInput(false, true);
    }

    public void setOutSelect()
    {
        setMarker(null);
        setEnableInput(true, true);
    }

    public void setInSelect(int index)
    {
        setMarker("number", index);
        setEnableInput(false, true);
    }

    public void setInTour()
    {
        setMarker("Tour");
        setEnableInput(false, true);
    }

    public void setInIncrease()
    {
        setMarker("increase");
        setEnableInput(false, true);
    }

    public void setInDefenseMonster()
    {
        setMarker("Defense");
        setEnableInput(false, true);
    }

    public void setInBanned()
    {
        setMarker("banned");
        setEnableInput(false, true);
    }

    /// <summary>
    /// colorChange picks a white or gray icon. changeCanTap writes enable into both CanTap and
    /// IsDraggable, so disabling tap also stops dragging.
    /// </summary>
    public void setEnableInput(bool enable, bool colorChange = true, bool changeCanTap = true)
    {
        if (colorChange == true)
        {
            if (enable == true)
            {
                icon_.IconColor = Color.white;
            }
            else
            {
                icon_.IconColor = Color.gray;
            }
        }
        if (changeCanTap == true)
        {
            CanTap = enable;
            IsDraggable = enable;
        }
    }

    /// <summary>
    /// When active, only the frame is shown, through the empty-string marker, and input is enabled.
    /// When inactive, it behaves like setOutSelect.
    /// </summary>
    public void setOrangeFrame(bool isActive)
    {
        if (isActive)
        {
            setMarker(string.Empty);
            setEnableInput(true, true);
        }
        else
        {
            setOutSelect();
        }
    }

    /// <summary>
    /// The icon is detached, reactivated, cleared and returned to the pool. Then the rare animation
    /// object is destroyed and the long-press delegate is cleared.
    /// </summary>
    public void free()
    {
        if (icon_ != null)
        {
            icon_.gameObject.SetActive(true);
            icon_.transform.parent = null;
            icon_.free();
            ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(icon_);
        }
        GameObject.Destroy(rareAnim_.gameObject);

        setLongPressDelegate(null);
    }
}
