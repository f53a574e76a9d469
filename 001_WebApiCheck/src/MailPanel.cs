/*
 * Base panel for a mail list; subclasses fill it by overriding setText, createList and selectItem.
 * onStart loads the row and detail prefabs, places the detail view, caps the scroll list at
 * listItemCountMax_ objects and then builds the list. Start separately takes the row pool that
 * clearList and removeItem return rows to. Reads and deletions go through the shared RpcQueue, and
 * deletions lock UI input until the server replies, then drop the rows locally, show a
 * confirmation window and refresh the count, delete button and empty text. Events reach the owner
 * as Hashtables with an "eventType" key, through the callback set by setEventCallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MailPanel : MonoBehaviour
{
    /// <summary>
    /// Used as the scroll list's object cap and in removeItem, which returns a row to the pool only
    /// once fewer than this many mails remain.
    /// </summary>
    protected const int listItemCountMax_ = 5;

    public enum MailType
    {
        Receive,
        Send,
    };
    [SerializeField]
    protected UIScrollListEx    scrollList_;

    [SerializeField]
	private ScrollListSlider    slider_;

    [SerializeField]
    private Transform           detailRoot_;

    [SerializeField]
    protected UIButton          allDeleteBtn_;

    [SerializeField]
    protected SpriteText        allDeleteBtnLabel_;

    [SerializeField]
    private SpriteText          amountText_;

    [SerializeField]
    protected SpriteText        infomationText_;

    [SerializeField]
    protected SpriteText        bundleText_;

    [SerializeField]
    protected SpriteText        emptyText_;

    protected GameObject detailView_;
    protected UIButton selectedBtn_;
    /// <summary>
    /// -1 means no mail is selected; removeItem resets it to -1 when the selected mail is deleted.
    /// </summary>
    protected int selectedId_ = -1;
    protected GameObject mailObject_;
    protected MessageTableAccessor msgTable_;
    private Action<Hashtable> eventCallback_;
    /// <summary>
    /// Row objects currently taken from mailObjectPool_, while mailItemList_ holds the mails behind
    /// the list; removeItem finds a row by its mail's index in mailItemList_.
    /// </summary>
    protected List<MailObject> items_;
    protected List<MailItem> mailItemList_;
    protected GameObjectPool<MailObject> mailObjectPool_;
    protected ConnectingPanel panel_;

    virtual protected void setText()
    {
    }

    // Use this for initialization
    void Start()
    {
        allDeleteBtn_.gameObject.SetActive(false);
        infomationText_.Text = string.Empty;
        bundleText_.Text = string.Empty;
        amountText_.Text = string.Empty;

        // clearList and removeItem return rows to this pool, so it must be set before either of
        // them runs.
        mailObjectPool_ = ServiceLocator<InboxMailViewObjectPool>.Instance.MailObjectPool;
    }


    /** 初期化 */
    public void onStart()
    {
        msgTable_ = Singleton<MessageTableAccessor>.Instance;

        mailObject_ = SceneResources.load<GameObject>("globalAssets.unity3d", "mailObject");

        GameObject detailPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "mailDetail");
        // The detail view is created here and destroyed in close.
        detailView_ = Instantiate(detailPrefab) as GameObject;
        detailView_.gameObject.transform.parent = detailRoot_.gameObject.transform;
        detailView_.gameObject.transform.localPosition = new Vector3(0, 0, -140);

        panel_ = ServiceLocator<ConnectingPanel>.Instance;

        setText();

        // The cap is set before createList, so subclasses build into a list already limited to
        // listItemCountMax_ objects.
        scrollList_.MaxObjCount = listItemCountMax_;
        createList();
    }
    virtual public void createList()
    {
    }
    virtual public void clearList()
    {
        // Each row is reset with free before going back to the pool, so the next mail shown on it
        // starts from a clean state.
        scrollList_.ClearList(false);
        if (items_ != null)
        {
            for (int i = 0; i < items_.Count; ++i)
            {
                items_[i].free();
                mailObjectPool_.free(items_[i]);
            }
            items_.Clear();
        }
        if (mailItemList_ != null)
        {
            mailItemList_.Clear();
        }
    }

    protected void readMail(MailObject item)
    {
        // Sent mail and mail already read are skipped. The flag is set locally before the request,
        // which swaps the row's buttons at once, and the owner gets a ReadMail event when the
        // server replies.
        if (item.IsReceive && !item.IsRead)
        {
            item.IsRead = true;

            ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
                var webApi = (WebApiClient)sender;
                webApi.readMail(item.Id, (res) =>
                {
                    Hashtable hash = new Hashtable();
                    hash["eventType"] = InboxMailViewRoot.EventType.ReadMail;
                    informEvent(hash);
                });
            });
        }
    }

    /// <summary>
    /// Input is locked until the deletion request completes. If the result is null the callback
    /// unlocks input and returns early.
    /// </summary>
    protected void eraseCall(UIScrollListEx list, MailItem item, string confimationTitle, string confimationText, bool isReceive)
    {
        UIManager.instance.LockInput();

        ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
            var webApi = (WebApiClient)sender;
            ArrayList erase = new ArrayList();
            erase.Add(item.Id);
            webApi.deleteMail(isReceive, erase, (res) =>
            {
                if (res == null)
                {
                    UIManager.instance.UnlockInput();
                    return;
                }
                List<MailItem> erase2 = new List<MailItem>();
                erase2.Add(item);
                removeItem(list, erase2);

                commonWindow.pushOneButtonWindow(confimationTitle, confimationText, msgTable_.getMessage("SystemMsg_Confirmation"),
                                        null, null, 0f, null, true, false);

                updateView(false);

                UIManager.instance.UnlockInput();
                return;
            });

        });
    }

    /// <summary>
    /// Collects the ids first, then works like the single-item overload. On a null result input is
    /// unlocked and nothing else changes; otherwise the given mails are removed, a confirmation
    /// window is shown, the counts are refreshed and input is unlocked.
    /// </summary>
    protected void eraseCall(UIScrollListEx list, List<MailItem> erase, string confimationTitle, string confimationText, bool isReceive)
    {
        UIManager.instance.LockInput();

        ArrayList eraseList = new ArrayList();
        foreach (MailItem item in erase)
        {
            eraseList.Add(item.Id);
        }

        ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
            var webApi = (WebApiClient)sender;

            webApi.deleteMail(isReceive, eraseList, (res) =>
            {
                if (res == null)
                {
                    UIManager.instance.UnlockInput();
                    return;
                }

                removeItem(list, erase);

                commonWindow.pushOneButtonWindow(confimationTitle, confimationText, msgTable_.getMessage("SystemMsg_Confirmation"),
                                        null, null, 0f, null, true, false);

                updateView(false);

                UIManager.instance.UnlockInput();
                return;
            });

        });
    }

    protected void removeItem(UIScrollListEx list, List<MailItem> eraseItems)
    {
        // Works on a copy because mailItemList_ is changed inside the loop, so iteration stays
        // correct even if the caller passes mailItemList_ itself.
        List<MailItem> erase = new List<MailItem>(eraseItems);
        bool forceScroll = false;
        for (int i = 0; i < erase.Count; ++i)
        {
            if (selectedId_ == erase[i].Id)
            {
                selectedId_ = -1;
            }
            // The index is taken before the mail is removed from mailItemList_, so it still
            // matches the scroll list position.
            int targetIndex = mailItemList_.IndexOf(erase[i]);
            // スクロールリスト側で削除
            IUIListObject obj = list.getListItem(targetIndex);
            MailObject mailObj = null;
            if (obj != null)
            {
                mailObj = obj.gameObject.GetComponent<MailObject>();
            }

            if (null != mailObj)
            {
                forceScroll = list.RemoveItem(mailObj.GetComponent<IUIListObject>(), false, targetIndex, mailItemList_.Count);
            }
            else
            {
                // With no row object at that index, the scroll list is still told to drop the
                // slot.
                forceScroll = list.RemoveItem(null, false, targetIndex, mailItemList_.Count);
            }
            mailItemList_.Remove(erase[i]);

            list.setMaxItemNum(mailItemList_.Count, true);
            // With 6 mails, deleting one leaves 5 and the row object is kept; deleting another
            // leaves 4, so that row is freed and returned to the pool.
            if (mailItemList_.Count < listItemCountMax_)
            {
                if (null != mailObj)
                {
                    mailObj.free();
                    mailObjectPool_.free(mailObj);
                    items_.Remove(mailObj);
                }
            }
        }
        // forceScroll holds what the most recent RemoveItem call returned.
        if (forceScroll)
        {
            list.forceScroll();
        }
        // After all removals the list refreshes which reused rows are active, and the slider
        // recomputes its size for the new count.
        list.updateReuseActive();
        list.slider.GetComponent<ScrollListSlider>().calcSize();
    }

    virtual protected void selectItem(UIButton button, MailItem mailItem, MailObject mailObj)
    {
    }

    protected void updateView(bool panelUpdate)
    {
        MailDetail detail = detailView_.GetComponent<MailDetail>();
        detail.clear();

        DefinesTableAccessor defTable = Singleton<DefinesTableAccessor>.Instance;
        // For example, 3 mails give "3 / " followed by the inboxMax value from the defines table.
        amountText_.Text = mailItemList_.Count.ToString() + " / " + defTable.getValue("inboxMax");

        setDeleteBtnStatus();

        // The empty message shows only when no mail remains.
        emptyText_.gameObject.SetActive(0 == mailItemList_.Count);
    }

    virtual protected void setDeleteBtnStatus()
    {
        // The delete-all button is always made visible here, but it is disabled when the list is
        // empty.
        if (mailItemList_.Count == 0)
        {
            allDeleteBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        else
        {
            allDeleteBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        allDeleteBtn_.gameObject.SetActive(true);
    }

    // メッセージを返す
    protected void replyMail(MailItem item)
    {
        // The UpdateSendMail event is raised after every send attempt, whatever sendMsgResult is.
        FriendListRoot.SendMail(item.Info, delegate (int sendMsgResult, PlayerInfo arg2, string arg3) {
            Hashtable hash = new Hashtable();
            hash["eventType"] = InboxMailViewRoot.EventType.UpdateSendMail;
            informEvent(hash);

            if (sendMsgResult != 0)
            {
                return;
            }

        });
    }

    /// <summary>
    /// Returns -1 before any rows exist, 0 when every row is read or there are no rows, and 1 when
    /// at least one row is unread.
    /// </summary>
    public int unreadMailExist()
    {
        if (items_ != null)
        {
            bool a = items_.Find((MailObject item) => { return !item.IsRead; }) == null;
            return a ? 0 : 1;
        }
        return -1;
    }

    public bool readMailExist()
    {
        // True when at least one row in items_ is read.
        bool a = items_.Find((MailObject item) => { return item.IsRead; }) == null;
        return !a;
    }

    public void close()
    {
        // Rows go back to the pool before the detail view is destroyed, and detailView_ is set to
        // null so a second close skips Destroy.
        clearList();
        if (null != detailView_)
        {
            Destroy(detailView_);
            detailView_ = null;
        }
    }

    public void setEventCallback(Action<Hashtable> callBack)
    {
        eventCallback_ = callBack;
    }

    /// <summary>
    /// Events are dropped when no callback has been set.
    /// </summary>
    protected void informEvent(Hashtable hash)
    {
        if (eventCallback_ != null)
        {
            eventCallback_(hash);
        }
    }
}
