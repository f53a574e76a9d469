/*
 * Drives the battle HUD's deck picker. It keeps a scroll list of deck items, a page gauge, colored
 * tab panels, a skill set label and a cost label in step with the deck the list snaps to. start
 * must run first: it creates the item list, prepares the panels and gauge, and hooks the snap
 * handler. setupByCmdListData then builds one item per CommandListData, selects the first deck and
 * precomputes each deck's PVP cost, after which showCost and hideCost toggle the cost label. Each
 * snap updates the gauge, skill set name, cost, selected deck id and panel, then passes the deck
 * id to the snapped callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class BattleHudDeckSelector : MonoBehaviour
{

    public int SelectedDeckId { get { return selectedDeckId_; } }


    [SerializeField]
    UIScrollList scrollList_;
    [SerializeField]
    indexGauge indexGauge_;
    [SerializeField]
    DeckTabPanels panels_;
    [SerializeField]
    SpriteText skillSetNameText_;
    [SerializeField]
    UIButton costObj_;

    int selectedDeckId_;

    List<BattleHudDeckItem> itemList_;

    Action<int> snappedCallback_;

    /// <summary>
    /// The callback receives the DeckId of the item the list snapped to. setupByCmdListData and
    /// clear both reset it to null, so it has to be set again after either call.
    /// </summary>
    public void setSnappedCallback(Action<int> callback)
    {
        this.snappedCallback_ = callback;
    }

    bool costEnable_;

    string costFormat_;

    string costFormatUnder_;

    /// <summary>
    /// Holds the total PVP cost of each deck, in the order of the list given to setupByCmdListData,
    /// so a scroll item's index is also its index here.
    /// </summary>
    List<int> costDataList_;

    int costMax_;

    public enum ColorId
    {
        White = 0,
        Pink,
        Orange,
        Green,
        Blue,
        Gray,
    }

    public enum CompareType
    {
        /// <summary>
        /// 未満
        /// </summary>
        LessThan,

        /// <summary>
        /// 以下
        /// </summary>
        LessThanOrEqualTo
    }

    /// <summary>
    /// 比較していい感じの文字列セットする
    /// </summary>
    CompareType costCompareType_;

    // Use this for initialization
    public void start()
    {
        itemList_ = new List<BattleHudDeckItem>();

        panels_.manualStart();

        indexGauge_.setEmptyMode(true);
        indexGauge_.maxPage_ = summonMonsterCache.GetDeckMax(summonMonsterCache.DeckKind.Normal);
        // Tapping a gauge index scrolls the list to the matching item over 0.1 seconds and plays a
        // system sound.
        indexGauge_.setup((i) =>
        {
            scrollList_.ScrollToItem(i, 0.1f);

            ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        }, false, false);

        scrollList_.AddItemSnappedDelegate((item) =>
        {
            // ループしてたら

            if (scrollList_.ScrollPosition <= -0.03f)
            {
                scrollList_.ScrollListTo(0.0f);
                scrollList_.ScrollToItem(scrollList_.Count - 1, 0.1f);
                return;
            }
            else if (scrollList_.ScrollPosition >= 1.03f)
            {
                scrollList_.ScrollListTo(1.0f);
                scrollList_.ScrollToItem(0, 0.1f);
                return;
            }
            else
            {
                // With one deck or none there is nothing to switch to, so the selection made in
                // setupByCmdListData stays.
                if (scrollList_.Count <= 1)
                {
                    return;
                }
                indexGauge_.Index = item.Index;

                BattleHudDeckItem deckItem = item.gameObject.GetComponent<BattleHudDeckItem>();

                setSkillSetName(deckItem.getSkillSetId());

                int index = item.Index;

                setCurrDeckCost(index);

                selectedDeckId_ = deckItem.DeckId;
                panels_.changePanel(selectedDeckId_);
                if (snappedCallback_ != null)
                {
                    snappedCallback_(selectedDeckId_);
                }
            }
        });
    }


    /// <summary>
    /// itemList_ is created in start, so start has to run before this. dataList[0] is read
    /// unconditionally, so at least one entry is expected.
    /// </summary>
    public void setupByCmdListData(List<CommandListData> dataList)
    {
        setupIndexGauge(dataList.Count);
        snappedCallback_ = null;
        itemList_.Clear();

        GameObject itemPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battleHudDeckItem");

        // Several decks go into the scroll list, which then scrolls to the first. A single deck is
        // not added with AddItem; it is parented under the scroll list at its local origin, so it
        // shows without any scrolling.
        if (1 < dataList.Count)
        {
            for (int i = 0; i < dataList.Count; i++)
            {
                BattleHudDeckItem item = createItem(itemPrefab, dataList[i]);
                scrollList_.AddItem(item.gameObject);
            }
            scrollList_.ScrollToItem(0, 0.1f);
        }
        else if (1 == dataList.Count)
        {
            BattleHudDeckItem item = createItem(itemPrefab, dataList[0]);

            Transform itemTrans = item.gameObject.transform;
            itemTrans.parent = this.scrollList_.transform;
            itemTrans.localPosition = Vector3.zero;
        }

        // プレイヤーが最初に使用可能なデッキへ変更
        int deckId = dataList[0].DeckId;
        selectedDeckId_ = deckId;
        panels_.changePanel(deckId);

        setSkillSetName(dataList[0].AnimaSkillSetId);
        setupDeckCost(dataList);
    }

    /// <summary>
    /// デッキアイテムを作成
    /// </summary>
    /// <param name="prefab"></param>
    /// <param name="data"></param>
    BattleHudDeckItem createItem(GameObject prefab, CommandListData data)
    {
        // Besides building the item, this registers the deck's formatted display name and its
        // panel color with the tab panels, which index by DeckId - 1. DeckId is therefore expected
        // to run from 1 up to the normal deck maximum. The color is not saved to PlayerPrefs.
        var accessor = Singleton<MessageTableAccessor>.Instance;
        string deckIdAndNameFormat = accessor.getMessage("SystemMsg_DeckIdAndNameFormat");

        GameObject gObj = (GameObject)GameObject.Instantiate(prefab);

        BattleHudDeckItem item = gObj.GetComponent<BattleHudDeckItem>();
        item.create(data);

        string deckName = StringUtil.format(deckIdAndNameFormat, data.DeckId, data.DeckName);
        
        panels_.setDeckName(data.DeckId, deckName);        
        panels_.setDeckColor(data.DeckId, data.PanelColorId, false);

        itemList_.Add(item);
        return item;
    }
    public void scrollLock(bool isLock)
    {
        scrollList_.touchScroll = !isLock;
    }

    /// <summary>
    /// An index past the end of the item list returns false rather than failing.
    /// </summary>
    public bool isEmpty(int index)
    {
        if (itemList_.Count <= index)
        {
            return false;
        }
        return itemList_[index].isEmpty;
    }


    public void clear()
    {
        snappedCallback_ = null;

        if (0 >= itemList_.Count)
        {
            return;
        }
        for (int i = 0; i < scrollList_.Count; ++i)
            scrollList_.RemoveItem(i, false);

        for (int i = 0; i < itemList_.Count; ++i)
        {
            BattleHudDeckItem item = itemList_[i];
            item.freeObject();
            GameObject.Destroy(item.gameObject);
        }


        scrollList_.ClearList(false);
        itemList_.Clear();
    }

    /// <summary>
    /// UIスクロールリストのインデックスを設定
    /// </summary>
    /// <param name="count"></param>
    void setupIndexGauge(int count)
    {
        indexGauge_.setupIndexes(count);
    }




    /// <summary>
    /// A deck's cost is the sum of CostPvp over its monster slots, with null slots skipped. For
    /// example, statuses costing 10 and 15 plus empty slots give 25. Both message formats are
    /// cached here for setCurrDeckCost.
    /// </summary>
    void setupDeckCost(List<CommandListData> dataList)
    {
        // コストを保存するリスト
        costDataList_ = new List<int>();

        // 各コマンドデータをもとにコストを算出
        for (int i = 0; i < dataList.Count; i++)
        {
            CommandListData cmd = dataList[i];

            // 初期化
            int cost = 0;

            // 各モンスターのコストを算出
            for (int j = 0; j < cmd.MonsterStatusList.Count; j++)
            {
                summonMonsterStatus status = cmd.MonsterStatusList[j];

                if (status == null)
                {
                    continue;
                }
                cost += status.CostPvp;
            }
            costDataList_.Add(cost);
        }

        // メッセージではデフォルト色で文字のフォーマットを作成する
        MessageTableAccessor accessor = Singleton<MessageTableAccessor>.Instance;

        costFormat_ = accessor.getMessage("SystemMsg_DeckEditConfirmCost");
        costFormatUnder_ = accessor.getMessage("SystemMsg_DeckEditConfirmCostUnder");
    }

    /// <summary>
    /// Shows the cost of item index 0 immediately, so setupDeckCost must already have filled
    /// costDataList_.
    /// </summary>
    public void showCost(int maxCost, CompareType compareType)
    {
        costEnable_ = true;
        costObj_.gameObject.SetActive(true);
        this.costMax_ = maxCost;
        this.costCompareType_ = compareType;

        setCurrDeckCost(0);
    }

    public void hideCost()
    {
        costEnable_ = false;
        costObj_.gameObject.SetActive(false);
    }


    void setCurrDeckCost(int index)
    {
        if (!costEnable_)
        {
            return;
        }
        int cost = costDataList_[index];

        costObj_.spriteText.Color = Color.white;

        // The Under format is used only for a nonzero cost that passes the comparison. With
        // costMax_ at 100, a cost of 100 gets it under LessThanOrEqualTo but not under LessThan. A
        // cost of 0 always gets the plain format.
        if (cost != 0 && compare(cost, costMax_, costCompareType_))
        {
            costObj_.Text = StringUtil.format(costFormatUnder_, cost, costMax_);
        }
        else
        {
            costObj_.Text = StringUtil.format(costFormat_, cost, costMax_);
        }
    }

    /// <summary>
    /// A CompareType outside the two handled cases yields false.
    /// </summary>
    bool compare(int a, int b, CompareType type)
    {
        bool isCompared = false;

        switch (type)
        {
            case CompareType.LessThan:
                isCompared = a < b;
                break;
            case CompareType.LessThanOrEqualTo:
                isCompared = a <= b;
                break;
        }

        return isCompared;
    }


    /// <summary>
    /// Returns the monster IDs of the item whose DeckId equals the selected deck, if that item is
    /// not empty. If it is empty, this falls back to the non-empty item whose DeckId is
    /// notEmptyDeckId + 1; with notEmptyDeckId 2 that is deck 3. Returns null when neither lookup
    /// finds a usable item.
    /// </summary>
    public List<int> getSelectedDeckMonsterIds(int notEmptyDeckId)
    {
        bool isEmpty = false;

        // 選択したデッキIIDを保持している
        for (int i = 0; i < itemList_.Count; i++)
        {
            BattleHudDeckItem item = itemList_[i];

            if (item.DeckId != selectedDeckId_)
            {
                continue;
            }

            if (item.isEmpty)
            {
                isEmpty = true;
                break;
            }
            else
            {
                return item.getDeckMonsterIds();
            }
        }

        if (isEmpty)
        {
            for (int i = 0; i < itemList_.Count; i++)
            {
                BattleHudDeckItem item = itemList_[i];

                if (item.DeckId != notEmptyDeckId + 1)
                {
                    continue;
                }

                if (item.isEmpty)
                {
                    continue;
                }
                else
                {
                    return item.getDeckMonsterIds();
                }
            }
        }

        return null;
    }


    public int getPanelColor(int deckId)
    {
        return panels_.getDeckColor(deckId);
    }


    public void setSkillSetName(int skillSetId)
    {
        // A negative id hides the label; CommandListData uses -1 for decks without a skill set.
        if (skillSetId < 0)
        {
            skillSetNameText_.gameObject.SetActive(false);
            return;
        }

        skillSetNameText_.gameObject.SetActive(true);

        skillSetNameText_.Text = DeckDataWithAnima.GetSetName(skillSetId);
    }
}
