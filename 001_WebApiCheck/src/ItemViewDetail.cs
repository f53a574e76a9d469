/*
 * Shows the detail pane for one selected item and the exchange targets it can be turned into.
 * emptyView resets the pane to a prompt with a new main icon. setup then fills in name, count and
 * description, and on the first call after a reset builds one item icon and one pooled monster
 * icon under each exchange slot. displayDstObjectIcon asks the ExchangeItemData component on the
 * stored data object which slots hold an exchange, shows the right icon kind, and preselects one
 * slot through selectAfterItemIcon. selectAfterItemIcon enables the exchange button only when
 * enough source items are held, and freeAll destroys the icons and returns the monster icons to
 * the pool.
 */
using UnityEngine;
using System;

public class ItemViewDetail : MonoBehaviour
{
    [SerializeField] private SpriteText itemName_ = null;
    [SerializeField] private SpriteText itemInfo_ = null;
    [SerializeField] private SpriteText possessionValue_ = null;
    [SerializeField] private Transform icon_ = null;
    [SerializeField] private GameObject iconFrame_ = null;
    [SerializeField] private SpriteText selectDetailText_ = null;
    
    [SerializeField] private GameObject possessionObj_ = null;
    [SerializeField] private GameObject lineObj1_ = null;
    [SerializeField] private GameObject lineObj2_ = null;

    [SerializeField]
    private UIButton button_ = null;
    [SerializeField]
    private UIButton[] exchangeItemIcons_ = null;

    [SerializeField]
    private UIButton selectedExchangeItemAmount_ = null;
    [SerializeField]
    private SpriteText amountToExchange_ = null;
    [SerializeField]
    private UIButton selectedDstItemIcon_ = null;

    [SerializeField]
    private SpriteText explainedExchangeItemText_ = null;

    /// <summary>
    /// Object carrying the ExchangeItemData component. It is assigned only on the first setup after
    /// emptyView, so the data passed to later setup calls is not stored.
    /// </summary>
    private GameObject exchangeItemData = null;
    /// <summary>
    /// Slot button currently marked as selected; selectAfterItemIcon resets it to NORMAL before
    /// replacing it, so at most one slot is highlighted.
    /// </summary>
    private UIButton selectedBtn = null;

    private GameObject iconObject_;
    /// <summary>
    /// Per-slot icons created in firstSetupToDisplaySelectedItemDetail. Each slot holds both an
    /// item icon and a monster icon, and displayDstObjectIcon activates at most one of them
    /// depending on the target's category.
    /// </summary>
    private GameObject[] afterItemIconObject_ = new GameObject[4];
    private monsterIcon[] monsterIconObject_ = new monsterIcon[4];

    /// <summary>
    /// Colour prefixes put in front of the required-amount text: this one when enough items are
    /// held, the next one when not.
    /// </summary>
    private const string COLOR_NEED_AMOUNT_DEFALT = "RGBA(0.3,0.24,0.24,1)";
    private const string COLOR_NEED_AMOUNT_NOT_MUCH = "RGBA(1,0.4,0,1)";
    /// <summary>
    /// Offset from slot index to sort id: slot 0 looks up sort id "1", slot 1 looks up "2", and so
    /// on.
    /// </summary>
    private const int PADDING_DST_ICONS_INDEX = 1;
	/// <summary>
	/// Slot that is preselected when the data object holds no stored selection for the item.
	/// </summary>
	private static readonly int INDEX_DST_ICONS_LEFT_MOST = 0;

    /// <summary>
    /// True from emptyView until the next setup; it gates the one-time layout and slot icon
    /// creation.
    /// </summary>
    private bool isFirstSetup = true;
	
	public void Start()
    {
        emptyView();
    }

    /// <summary>
    /// Returns the pane to its no-selection state: it clears the texts, shows the select prompt,
    /// hides the button, slots and selection marker, and arms the next setup to rebuild the slot
    /// icons.
    /// </summary>
    public void emptyView()
    {
        iconFrame_.SetActive(false);
        MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
        itemName_.Text = string.Empty;
        itemInfo_.Text = string.Empty;
        possessionValue_.Text = string.Empty;
        selectDetailText_.Text = messageAccessor.getMessage("SystemMsg_Empty_ItemSelect");

        possessionObj_.SetActive(false);
        lineObj1_.SetActive(false);
        lineObj2_.SetActive(false);

        // A fresh icon is instantiated on every call after the earlier one is destroyed, so
        // freeAll() releases the only remaining one.
        if (iconObject_ != null)
        {
            GameObject.Destroy(iconObject_);
        }
        iconObject_ = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
        iconObject_.transform.parent = icon_;
        iconObject_.transform.localPosition = Vector3.zero;

        button_.Hide(true);

        for (int i = 0; i < exchangeItemIcons_.Length; i++)
        {
            exchangeItemIcons_[i].Hide(true);
        }
        selectedExchangeItemAmount_.Hide(true);
        selectedExchangeItemAmount_.Text = string.Empty;
        amountToExchange_.Text = string.Empty;
        selectedDstItemIcon_.Hide(true);
        explainedExchangeItemText_.Text = string.Empty;

        isFirstSetup = true;
    }

    /// <summary>
    /// Fills the pane for item. The first-setup step must run first because it creates the slot
    /// icons and stores the data object that displayDstObjectIcon reads. The exchange button starts
    /// disabled and only a selection with enough items enables it; a tap calls selectFunc when it
    /// is not null.
    /// </summary>
    public void setup(UserItem item, GameObject data, Action selectFunc)
    {
        this.firstSetupToDisplaySelectedItemDetail(data);

        MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;

        string sellPriceString = StringUtil.ToSeparatorString(item.Amount);
        possessionValue_.Text = "x" + sellPriceString;

        // Placeholder shown until a slot is selected; selectAfterItemIcon replaces it with the
        // real required amount.
        amountToExchange_.Text = COLOR_NEED_AMOUNT_DEFALT + "---";

        ItemTableAccessor itemAccessor = Singleton<ItemTableAccessor>.Instance;
        itemName_.Text = messageAccessor.getLocalMessageFormat(itemAccessor.getNameId(item.ItemId), 1);
        string descId = itemAccessor.getDescId(item.ItemId);
        // A description id of "none" means the item has no description, so the text is left empty
        // instead of being looked up.
        if (descId == "none")
        {
            itemInfo_.Text = string.Empty;
        }else
        {
            itemInfo_.Text = messageAccessor.getMessage(descId);
        }

        button_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        button_.SetInputDelegate((ref POINTER_INFO ptr) => {
            if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
            {
                if(selectFunc != null)
                {
                    selectFunc();
                }
            }
        });

        iconObject_.GetComponent<itemObject>().setSprite(item.ItemId);

        this.displayDstObjectIcon(item);        
    }

    private void displayDstObjectIcon(UserItem item)
    {
        // Every slot is hidden and disabled first, so slots without an exchange entry stay empty.
        this.nonDisplayExchangeDstIconAll();

        ExchangeItemData exchangItemDataAccessor = exchangeItemData.GetComponent<ExchangeItemData>();
        ItemTableAccessor itemAccessor = Singleton<ItemTableAccessor>.Instance;

        for (int i = 0; i < exchangeItemIcons_.Length; ++i)
        {
            int iIndex = i + PADDING_DST_ICONS_INDEX;

            string sortId = string.Empty + iIndex;

            // No exchange under this sort id: the slot stays disabled and is skipped, so it can
            // never be preselected.
            if (exchangItemDataAccessor.doesContain( item.ItemId, sortId ) == false)
            {
                exchangeItemIcons_[i].GetComponent<ExchangeItemIcon>().setDisable();
                continue;
            }
            
            string dstObjectId = exchangItemDataAccessor.getDstObjectId(item.ItemId, sortId);

            string dstObjectCategory = itemAccessor.getCategory(dstObjectId);

            // Targets in the monster category use the pooled monster icon, set up from the
            // target's parameter id. Any other target uses the item icon sprite.
            if (dstObjectCategory == "monster")
            {
                this.monsterIconObject_[i].setup(itemAccessor.getParameterId(dstObjectId));
                monsterIconObject_[i].gameObject.SetActive(true);
            }else
            {
                afterItemIconObject_[i].GetComponent<itemObject>().setSprite(dstObjectId);
                afterItemIconObject_[i].SetActive(true);
            }

            exchangeItemIcons_[i].GetComponent<ExchangeItemIcon>().setEnable();
            exchangeItemIcons_[i].GetComponent<ExchangeItemIcon>().setup(item.ItemId, sortId, true, this.selectAfterItemIcon);

            // Example: with no stored selection, slot 0 (sort id "1") is preselected only if it
            // has an entry, and otherwise nothing is. With a stored "3", slot 2 is preselected.
            // The automatic selection passes false, so no sound plays.
            var selectedSortId = exchangItemDataAccessor.getDstObjectIconIndex(item.ItemId);

            if (selectedSortId == null && i == INDEX_DST_ICONS_LEFT_MOST)
            {
                selectAfterItemIcon(item.ItemId, sortId, false, exchangeItemIcons_[i]);
            }
            else if( selectedSortId != null && selectedSortId == sortId)
            {
                selectAfterItemIcon(item.ItemId, sortId, false, exchangeItemIcons_[i]);
            }
        }

    }


    /// <summary>
    /// Releases everything the pane created. Item icons are destroyed, and monster icons are
    /// detached, freed and returned to the pool. Each reference is cleared, so a second call skips
    /// them.
    /// </summary>
    public void freeAll()
    {
        if (iconObject_ != null)
        {
            GameObject.Destroy(iconObject_);
            iconObject_ = null;
        }

        for (int i = 0; i < exchangeItemIcons_.Length; i++)
        {
            if (afterItemIconObject_[i] != null)
            {
                GameObject.Destroy(afterItemIconObject_[i]);
                afterItemIconObject_[i] = null;
            }

            if (monsterIconObject_[i] != null)
            {
                monsterIconObject_[i].gameObject.transform.parent = null;
                monsterIconObject_[i].free();
                // Allocしたデータを開放する必要あり
                ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIconObject_[i]);
                monsterIconObject_[i] = null;
            }
        }
    }

    /// <summary>
    /// The body runs only once per emptyView. It shows the detail widgets, sets the fixed labels,
    /// and replaces each slot's icons with new ones. Icons from an earlier round are destroyed or
    /// sent back to the pool before the new ones are made.
    /// </summary>
    private void firstSetupToDisplaySelectedItemDetail(GameObject data)
    {
        if (isFirstSetup)
        {
            this.selectDetailText_.gameObject.SetActive(false);

            this.possessionObj_.SetActive(true);
            this.iconFrame_.SetActive(true);
            this.lineObj1_.SetActive(true);
            this.lineObj2_.SetActive(true);

            this.button_.Hide(false);
            this.selectedExchangeItemAmount_.Hide(false);

            MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;

            this.selectedExchangeItemAmount_.Text = messageAccessor.getMessage("SystemMsg_ItemExchange_ItemCount");
            this.explainedExchangeItemText_.Text = messageAccessor.getMessage("SystemMsg_ItemExchange_Desc");
            this.button_.Text = messageAccessor.getMessage("SystemMsg_ItemExchange_Exchange");

            for (int i = 0; i < exchangeItemIcons_.Length; i++)
            {
                this.exchangeItemIcons_[i].Hide(false);
                if (this.afterItemIconObject_[i] != null)
                {
                    GameObject.Destroy(this.afterItemIconObject_[i]);
                }
                if (this.monsterIconObject_[i] != null)
                {
                    monsterIconObject_[i].gameObject.transform.parent = null;
                    monsterIconObject_[i].free();
                    ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIconObject_[i]);
                }
                // Each slot gets a 94 by 94 item icon and a pooled monster icon, both parented to
                // the slot button and offset one unit along negative z from its origin.
                this.afterItemIconObject_[i] = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
                this.afterItemIconObject_[i].GetComponent<SimpleSprite>().SetSize(94, 94);
                this.afterItemIconObject_[i].transform.parent = this.exchangeItemIcons_[i].transform;
                this.afterItemIconObject_[i].transform.localPosition = Vector3.back;
                this.afterItemIconObject_[i].transform.localScale = Vector3.one;

                this.monsterIconObject_[i] = ServiceLocator< summonMonsterCache>.Instance.MonsterIconPool.alloc();
                monsterIconObject_[i].transform.parent = exchangeItemIcons_[i].transform;
                monsterIconObject_[i].transform.localPosition = Vector3.back;
                monsterIconObject_[i].transform.localScale = Vector3.one;
            }
            exchangeItemData = data;
        }

        isFirstSetup = false;
    }


    /// <summary>
    /// Marks button as the chosen target. It moves the selection marker onto the button, records
    /// the choice with setActiveItem, then compares held against needed source items. Example:
    /// needing 10 while holding 7 disables the button and colours "10" with the not-enough prefix;
    /// holding 12 enables it.
    /// </summary>
    private void selectAfterItemIcon(string itemId, string sortId, bool isSePlay, UIButton button)
    {
        if (null != selectedBtn)
        {
            selectedBtn.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        this.selectedBtn = button;

        this.selectedDstItemIcon_.Hide(false);
        // The marker is reparented to the selected slot so that it sits at that slot's origin.
        this.selectedDstItemIcon_.transform.parent = this.selectedBtn.transform;
        this.selectedDstItemIcon_.transform.localPosition = Vector3.zero;
        this.selectedDstItemIcon_.SetControlState(UIButton.CONTROL_STATE.DISABLED);

        ExchangeItemData exchangItemDataAccessor = exchangeItemData.GetComponent<ExchangeItemData>();
        // Must come before the amount getters, which read the active entry set here.
        exchangItemDataAccessor.setActiveItem(itemId, sortId);

        int needSrcItemAmountToExchange = exchangItemDataAccessor.getSrcItemAmountToExchangeOne();
        int activeSrcItemAmount = exchangItemDataAccessor.getActiveSrcItemAmount();

        string needItemAmountString = StringUtil.ToSeparatorString(needSrcItemAmountToExchange);

        if (activeSrcItemAmount >= needSrcItemAmountToExchange)
        {
            button_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
            needItemAmountString = COLOR_NEED_AMOUNT_DEFALT + needItemAmountString;
        }else
        {
            button_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
            needItemAmountString = COLOR_NEED_AMOUNT_NOT_MUCH + needItemAmountString;
        }

        amountToExchange_.Text = needItemAmountString;

        if (isSePlay)
        {
            ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        }
    }

    /// <summary>
    /// Reads the slot icons without null checks, so it relies on setup having run the first-setup
    /// step beforehand.
    /// </summary>
    private void nonDisplayExchangeDstIconAll()
    {
        this.selectedDstItemIcon_.Hide(true);

        for (int i = 0; i < this.exchangeItemIcons_.Length; i++)
        {
            this.afterItemIconObject_[i].SetActive(false);
            monsterIconObject_[i].gameObject.SetActive(false);
            this.exchangeItemIcons_[i].GetComponent<ExchangeItemIcon>().setDisable();
        }
    }
}
