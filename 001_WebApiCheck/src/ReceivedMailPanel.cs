/*
 * Shows the player's received mail as a scrolling list beside a detail view, filled from a server
 * call. createList queues a request on the RpcQueue, and the response feeds createReceiveList,
 * which builds MailItem entries, binds a few pooled rows and leaves rebinding to
 * switchItemCallback. Selecting a row marks the mail read, fills the detail view with erase and
 * reply actions, and updates the erase-read button. Both erase paths show a yes/no window and call
 * eraseCall only on yes. mailItemList_ and selectedId_ are shared by these methods and reset by
 * each createList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class ReceivedMailPanel : MailPanel
{
    [SerializeField]
    private SpriteText amountTitle_;
    public ReceivedMailPanel() : base()
    {
        return;
    }
    protected override void setText()
    {
        DefinesTableAccessor definesTableAccessor = Singleton<DefinesTableAccessor>.Instance;
        // The time-limit define is divided by 86400 and truncated to int before formatting, e.g.
        // 2592000 gives 30 and 100000 gives 1.
        this.infomationText_.Text = StringUtil.format(this.msgTable_.getMessage("SystemMsg_MailReceiveInfo"), (int)((float)definesTableAccessor.getValue("mailboxTimeLimit") / 86400f));
        SpriteText spriteText = this.bundleText_;
        string str = StringUtil.format(this.msgTable_.getMessage("SystemMsg_MailReceiveFooter"), new object[] { definesTableAccessor.getValue("mailboxMax") });
        this.bundleText_.Text = str;
        spriteText.Text = str;
        this.emptyText_.Text = this.msgTable_.getMessage("SystemMsg_Empty_MailReceiveList");
        this.allDeleteBtnLabel_.Text = this.msgTable_.getMessage("SystemMsg_MailReadDoErase");
        this.emptyText_.gameObject.SetActive(false);
        this.detailView_.GetComponent<MailDetail>().setSelectText("SystemMsg_Empty_MailReceiveSelect");
        this.amountTitle_.Text = this.msgTable_.getMessage("SystemMsg_InboxGetCount");
        // Per-language scale entries for the erase-all label; getScale gets them with the label's
        // transform, and its result replaces the label's local scale.
        localizeTextScale.LangScale[] langScaleArray1 = new localizeTextScale.LangScale[5];
        langScaleArray1[0] = new localizeTextScale.LangScale("cs", 0.65f);
        langScaleArray1[1] = new localizeTextScale.LangScale("ct", 0.8f);
        langScaleArray1[2] = new localizeTextScale.LangScale("de", 0.65f);
        langScaleArray1[3] = new localizeTextScale.LangScale("fr", 0.8f);
        langScaleArray1[4] = new localizeTextScale.LangScale("es", 0.8f);
        localizeTextScale.LangScale[] langScaleArray3 = langScaleArray1;
        this.allDeleteBtnLabel_.transform.localScale = localizeTextScale.Instance.getScale(langScaleArray3, this.allDeleteBtnLabel_.transform);
        return;
    }
    public override void createList()
    {
        // -1 means no row is selected, so no rebound row is highlighted until selectItem stores an
        // index.
        this.selectedId_ = -1;
        this.items_ = new List<MailObject>();
        this.panel_.onEnable(ConnectingPanel.PanelType.Mini);
        // The list is built only inside the response callback, so items stay empty until the
        // server answers; the mini connecting panel shown above is hidden at the end of
        // createReceiveList.
        ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
            WebApiClient client = (WebApiClient)sender;
            client.getReceiveMailList(delegate (object res) {
                var data = (Hashtable)res;
                if (res != null)
                {
                    var list = (Hashtable)data["received"];
                    this.createReceiveList(list);
                }
            });
        });
        return;
    }
    private void createReceiveList(Hashtable receives)
    {
        this.mailItemList_ = new List<MailItem>();
        foreach (DictionaryEntry receive in receives)
        {
            var hash = (Hashtable)receive.Value;
            // The key is turned into text and parsed as the mail id; a non-numeric key makes
            // int.Parse throw.
            int key = int.Parse(receive.Key.ToString());
            HashAccessor headerValue = new HashAccessor(hash);
            MailItem mailItem = new MailItem(key, headerValue.getInt("from_id"), headerValue);
            this.mailItemList_.Add(mailItem);
        }
        // The comparer returns y minus x, so the newest MailTime comes first.
        this.mailItemList_.Sort((MailItem x, MailItem y) => (int)(y.MailTime - x.MailTime));
        // At most five row objects come from the pool; with 12 mails, 5 rows are built and
        // setMaxItemNum below gets 12, so scrolling reuses the 5 rows through switchItemCallback.
        for (int i = 0; i < Math.Min(this.mailItemList_.Count, 5); i++)
        {
            MailObject mailRow = this.mailObjectPool_.alloc();
            mailRow.setReceiveItem(this.mailItemList_[i], new Action<UIButton, MailItem, MailObject>(this.selectItem), false);
            this.items_.Add(mailRow);
            this.scrollList_.AddItem(this.items_[i].gameObject);
            this.items_[i].textEnbleChangerChangeList(this.scrollList_);
        }
        this.scrollList_.setMaxItemNum(this.mailItemList_.Count, true);
        this.scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();
        // With no mails there are no rows, and the erase-all button is disabled before it is
        // shown.
        if (this.scrollList_.Count == 0)
        {
            this.allDeleteBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        this.allDeleteBtn_.gameObject.SetActive(true);
        this.scrollList_.switchItemCallback = new Action<IUIListObject, int>(this.switchItemCallback);
        this.updateView(false);
        this.panel_.onDisable();
        // The list's unread state is known now: the root's unread mark follows it.
        Hashtable readEvent = new Hashtable();
        readEvent["eventType"] = InboxMailViewRoot.EventType.ReadMail;
        this.informEvent(readEvent);
        return;
    }
    /// <summary>
    /// Called when the scroll list rebinds a pooled row to list index id; the row shows
    /// mailItemList_[id] and is highlighted only if id matches the stored selection.
    /// </summary>
    private void switchItemCallback(IUIListObject obj, int id)
    {
        MailObject component = obj.gameObject.GetComponent<MailObject>();
        component.setReceiveItem(this.mailItemList_[id], new Action<UIButton, MailItem, MailObject>(this.selectItem), id == this.selectedId_);
        return;
    }
    private void eraseReceiveMail(MailItem item)
    {
        MessageTableAccessor msgTable = this.msgTable_;
        // Deletion happens only when the window returns yes; any other result leaves the list
        // unchanged.
        commonWindow.pushYesNoWindow(msgTable.getMessage("WindowMsg_045_Title"), msgTable.getMessage("WindowMsg_045_Body"), null, new SceneManager.PrefabEndCallback(delegate (Hashtable hash) {
            if (commonWindow_ContentYesNo.isResultYes(hash))
            {
                this.eraseCall(this.scrollList_, item, this.msgTable_.getMessage("WindowMsg_046_Title"), this.msgTable_.getMessage("WindowMsg_046_Body"), true);
            }
        }), 0f, null, string.Empty, string.Empty);
        return;
    }
    protected override void selectItem(UIButton button, MailItem mailItem, MailObject mailObj)
    {
        // The previous button goes back to normal and the new one is disabled, so one row at a
        // time stays marked as chosen.
        if (null != this.selectedBtn_)
        {
            this.selectedBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        this.selectedBtn_ = button;
        button.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        // readMail runs before setDeleteBtnStatus, so the button check sees whatever readMail
        // changes.
        this.readMail(mailObj);
        this.detailView_.GetComponent<MailDetail>().setup(MailPanel.MailType.Receive, mailItem, mailObj, new Action<MailItem>(this.eraseReceiveMail), new Action<MailItem>(this.replyMail));
        this.setDeleteBtnStatus();
        this.selectedId_ = this.mailItemList_.IndexOf(mailItem);
        return;
    }
    protected override void setDeleteBtnStatus()
    {
        // The erase-read button is enabled only while readMailExist returns true.
        if (!this.readMailExist())
        {
            this.allDeleteBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        else
        {
            this.allDeleteBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        return;
    }
    private void receiveReadErase()
    {
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        MessageTableAccessor msgTable = this.msgTable_;
        commonWindow.pushYesNoWindow(msgTable.getMessage("WindowMsg_047_Title"), msgTable.getMessage("WindowMsg_047_Body"), null, new SceneManager.PrefabEndCallback(delegate (Hashtable hash) {
            if (commonWindow_ContentYesNo.isResultYes(hash))
            {
                // Mails whose IsRead is true at confirmation time are collected; with none, an
                // empty list goes to eraseCall.
                List<MailItem> list = this.mailItemList_.FindAll((MailItem obj) => obj.IsRead);
                this.eraseCall(this.scrollList_, list, this.msgTable_.getMessage("WindowMsg_048_Title"), this.msgTable_.getMessage("WindowMsg_048_Body"), true);
            }
        }), 0f, null, string.Empty, string.Empty);
        return;
    }
}
