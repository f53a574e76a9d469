/*
 * Shows the history of received items in a scroll list backed by pooled rows, with a detail view
 * that has no receive or sell actions. Start only sets the static texts. onStart must then be
 * called to create objs_ and the detail view and to start setRecords. setRecords asks
 * checkInboxHistory through RpcQueue for the records, and createList builds inboxItem entries from
 * the reply, sorts them newest first and binds at most five rows. updateList clears everything and
 * fetches again.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class ItemReceiveRecordPanel : MonoBehaviour
{
    /// <summary>
    /// Upper bound on pooled rows; further records reuse them through switchItemCallback.
    /// </summary>
    private const int listItemCountMax_ = 5;

    [SerializeField]
    private UIScrollListEx scrollList_;

    [SerializeField]
    private ScrollListSlider slider_;

    [SerializeField]
    private Transform detailRoot_;

    [SerializeField]
    private SpriteText infomationText_;

    [SerializeField]
    private SpriteText emptyText_;

    [SerializeField]
    private SpriteText amountText_;

    [SerializeField]
    private SpriteText amountTitle_;

    [SerializeField]
    private SpriteText bundleReceiveText_;

    private GameObject detailView_;
    private GameObject itemObj_;
    private ItemTableAccessor itemTable_;
    private UIButton selectedBtn_ = null;
    /// <summary>
    /// Created in onStart; createList adds to it, so onStart must run before any reply arrives.
    /// </summary>
    private List<InboxObject> objs_;

    private GameObjectPool<InboxObject> objectPool_;

    private int selectedId_ = -1;

    /// <summary>
    /// Null until the first createList; updateView counts null as empty.
    /// </summary>
    private List<inboxItem> inboxItemList_;

    public ItemReceiveRecordPanel()
    {
    }

    // lifecycle
    //------------------------------------------
    private void Start()
    {
        MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
        DefinesTableAccessor define = Singleton<DefinesTableAccessor>.Instance;
        this.infomationText_.Text = messageTable.getMessage("SystemMsg_InboxHistoryMaxInfo");
        this.bundleReceiveText_.Text = StringUtil.format(messageTable.getMessage("SystemMsg_InboxHistoryFooter"), define.getValue("inboxHistoryMax"));
        this.emptyText_.Text = messageTable.getMessage("SystemMsg_Empty_ItemHistoryList");
        this.emptyText_.gameObject.SetActive(false);
        // Rows come from the same pool service as the inbox panel, and clearList returns them
        // there.
        this.objectPool_ = ServiceLocator<InboxMailViewObjectPool>.Instance.InboxObjectPool;

        this.amountTitle_.Text = messageTable.getMessage("SystemMsg_InboxItemCount");
    }

    /// <summary>
    /// Builds the detail view and starts the first fetch; Start alone shows no records.
    /// </summary>
    public void onStart()
    {
        objs_ = new List<InboxObject>();

        UnityEngine.GameObject    prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "inboxDetail");
        this.detailView_                 = (GameObject)Instantiate(prefab);
        this.detailView_.gameObject.transform.parent        = this.detailRoot_.gameObject.transform;
        this.detailView_.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, -140f);

        this.amountText_.gameObject.SetActive(false);

        this.setRecords();
    }

    private void setRecords()
    {
        // Rows from an earlier fetch are cleared before the new request.
        if (this.scrollList_.Count > 0) this.scrollList_.ClearList (true);

        // 成功失敗に関わらず、通信処理中のグルグルを表示する
        var	panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable (ConnectingPanel.PanelType.Mini);


        ServiceLocator<RpcQueue>.Instance.sequential(	(sender) =>
        {
            WebApiClient client = (WebApiClient)sender;
            client.checkInboxHistory(	(result) =>
            {
                //通信処理中のグルグルを非表示にする
                panel.onDisable();
                // A null result only hides the spinner, leaving the current list unchanged.
                if( result == null ){ return; }

                // The "received" entry is a hashtable whose values each describe one record.
                Hashtable history = (Hashtable)(((Hashtable)result)["received"]);
                this.createList( history );
            } );
        }	);
    }

    private void createList(Hashtable table)
    {
        this.selectedId_ = -1;
        this.inboxItemList_ = new List<inboxItem>();

        foreach (DictionaryEntry entry in table)
        {
            var val = (Hashtable)entry.Value;
            HashAccessor accessor = new HashAccessor(val);
            HashAccessor option = null;
            // message_option is optional and is passed as null when absent.
            if (accessor.hasKey("message_option"))
            {
                option = accessor["message_option"];
            }
            inboxItem item = new inboxItem(string.Empty, accessor.getString("item_id"), accessor.getInt("amount"), accessor.@get<object>("message").ToString(),
                accessor.getLong("received_at"), option, accessor.getString("note"));

            this.inboxItemList_.Add(item);
        }

        // ソート
        //新しい順に並び変え
        this.inboxItemList_.Sort((x, y) => (int)(y.Time - x.Time));

        // 作成
        int boxCount = System.Math.Min(this.inboxItemList_.Count, listItemCountMax_);
        for (int i = 0; i < boxCount; i++)
        {
            InboxObject obj = this.objectPool_.alloc();
            obj.setupRecord(this.inboxItemList_[i], this.selectItem, false);

            this.objs_.Add(obj);
            this.scrollList_.AddItem(this.objs_[i].Container);
        }
        this.scrollList_.setMaxItemNum(this.inboxItemList_.Count, true);

        this.scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();

        amountText_.gameObject.SetActive(true);

        DefinesTableAccessor    defaultTabel   = Singleton<DefinesTableAccessor> .Instance;
        // Shows the record count over the inboxHistoryMax define.
        this.amountText_.Text = this.inboxItemList_.Count.ToString() + " / " + defaultTabel.getValue("inboxHistoryMax");


        this.scrollList_.switchItemCallback = this.switchItemCallback;
        this.updateView (false);

    }


    private void switchItemCallback(IUIListObject obj, int id)
    {
        GameObject work = obj.gameObject;
        InboxObject objCom = work.GetComponent<InboxObject>();
        // Rebinds a recycled row to the record at index id, highlighted when it matches
        // selectedId_.
        objCom.setupRecord(this.inboxItemList_[id], this.selectItem, id == this.selectedId_);
    }

    // button events
    //------------------------------------------
    private void selectItem(UIButton button, InboxObject inbox)
    {
        if (null != this.selectedBtn_) this.selectedBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        this.selectedBtn_ = button;

        button.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        // Both callbacks are null, so the detail view gets no receive or sell handlers for history
        // records.
        this.detailView_.GetComponent<InboxDetail>().setup(inbox, null, null);

        // Stored as an index so switchItemCallback can restore the highlight on recycled rows.
        this.selectedId_ = this.inboxItemList_.IndexOf(inbox.InboxItem);
    }

    // event
    //------------------------------------------
    public void clearList()
    {
        scrollList_.ClearList(false);
        if (objs_ != null)
        {
            for (int i = 0; i < this.objs_.Count; i++)
            {
                this.objs_[i].freeItemObj();
                this.objectPool_.free(objs_[i]);
            }
            this.objs_.Clear();
        }

        if (this.inboxItemList_ != null)
            this.inboxItemList_.Clear();
    }

    public void updateList()
    {
        // Clears rows and records, refreshes the slider and empty text, then fetches again;
        // setRecords shows a spinner until the reply comes.
        this.clearList();

        // scrollList のサイズ変更
        this.scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();

        this.updateView(true);

        this.setRecords();
    }

    private void updateView(bool panelUpdate)
    {
        this.detailView_.GetComponent<InboxDetail>().clear();
        this.detailView_.GetComponent<InboxDetail>().setSelectText("SystemMsg_Empty_ItemHistorySelect");

        // inboxItemList_ stays null until a list has been created at least once; null counts as
        // empty.
        this.emptyText_.gameObject.SetActive(null == this.inboxItemList_ || 0 == this.inboxItemList_.Count);
    }


    public void close()
    {
        this.clearList();
        if (null != detailView_)
        {
            detailView_.GetComponent<InboxDetail>().freeItemObj();
            Destroy(this.detailView_);
            this.detailView_ = null;
        }
    }
}
