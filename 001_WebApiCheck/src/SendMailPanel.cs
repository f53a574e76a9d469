/*
 * Shows the player's sent mail as a scrolling list with a detail view, built like the received
 * list but from the response's "sent" table and keyed to each mail's to_id. createList queues the
 * server request; createSendList builds and sorts MailItem entries, binds up to five pooled rows
 * and leaves rebinding to switchItemCallback. Selecting a row only fills the detail view; nothing
 * is marked read here. updateList clears the rows and runs createList again, and both erase paths
 * confirm with a yes/no window before calling eraseCall.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class SendMailPanel : MailPanel
{
    [SerializeField]
    private SpriteText amountTitle_;
    public SendMailPanel() : base()
    {
        return;
    }
    protected override void setText()
    {
        DefinesTableAccessor accessor = Singleton<DefinesTableAccessor>.Instance;
        this.infomationText_.Text = this.msgTable_.getMessage("SystemMsg_MailSendInfo");
        this.bundleText_.Text = StringUtil.format(this.msgTable_.getMessage("SystemMsg_MailSendFooter"), accessor.getValue("mailboxMax"));
        this.allDeleteBtnLabel_.Text = this.msgTable_.getMessage("SystemMsg_MailDoErase");
        this.emptyText_.Text = this.msgTable_.getMessage("SystemMsg_Empty_MailSendList");
        this.emptyText_.gameObject.SetActive(false);
        this.detailView_.GetComponent<MailDetail>().setSelectText("SystemMsg_Empty_MailSendSelect");
        this.amountTitle_.Text = this.msgTable_.getMessage("SystemMsg_InboxSendCount");
        // Only two language entries here; getScale's result replaces the erase-all label's local
        // scale.
        localizeTextScale.LangScale[] scaleArray1 = new localizeTextScale.LangScale[2];
        scaleArray1[0] = new localizeTextScale.LangScale("fr", 0.75f);
        scaleArray1[1] = new localizeTextScale.LangScale("es", 0.6f);
        localizeTextScale.LangScale[] langScaleArray1 = scaleArray1;
        this.allDeleteBtnLabel_.transform.localScale = localizeTextScale.Instance.getScale(langScaleArray1, this.allDeleteBtnLabel_.transform);
        return;
    }
    public override void createList()
    {
        // Selection is reset so rebound rows are not highlighted until a new choice is made.
        this.selectedId_ = -1;
        this.items_ = new List<MailObject>();
        this.panel_.onEnable(ConnectingPanel.PanelType.Mini);
        // The list is built only in the response callback; the mini connecting panel shown above
        // stays until createSendList hides it.
        ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
            WebApiClient client = (WebApiClient)sender;
            client.getSendMailList(delegate (object res) {
                var data = (Hashtable)res;
                if (res != null)
                {
                    var list = (Hashtable)data["sent"];
                    this.createSendList(list);
                }
            });
        });
        return;
    }
    private void createSendList(Hashtable receives)
    {
        this.mailItemList_ = new List<MailItem>();
        foreach (DictionaryEntry receive in receives)
        {
            var hash = (Hashtable)receive.Value;
            // The mail id is parsed from the key's text; a non-numeric key makes int.Parse throw.
            int key = int.Parse(receive.Key.ToString());
            HashAccessor headerValue = new HashAccessor(hash);
            MailItem mailItem = new MailItem(key, headerValue.getInt("to_id"), headerValue);
            this.mailItemList_.Add(mailItem);
        }
        // Newest first: the comparer returns y.MailTime minus x.MailTime.
        this.mailItemList_.Sort((MailItem x, MailItem y) => (int)(y.MailTime - x.MailTime));
        // At most five rows are allocated; with 8 mails, setMaxItemNum below gets 8 and the 5 rows
        // are rebound while scrolling.
        for (int i = 0; i < Math.Min(this.mailItemList_.Count, 5); i++)
        {
            MailObject mailObject = this.mailObjectPool_.alloc();
            mailObject.setSendItem(this.mailItemList_[i], new Action<UIButton, MailItem, MailObject>(this.selectItem), false);
            this.items_.Add(mailObject);
            this.scrollList_.AddItem(this.items_[i].gameObject);
            this.items_[i].textEnbleChangerChangeList(this.scrollList_);
        }
        // An empty list leaves the erase-all button disabled.
        if (this.scrollList_.Count == 0)
        {
            this.allDeleteBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        this.scrollList_.setMaxItemNum(this.mailItemList_.Count, true);
        this.scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();
        this.allDeleteBtn_.gameObject.SetActive(true);
        this.scrollList_.switchItemCallback = new Action<IUIListObject, int>(this.switchItemCallback);
        this.updateView(false);
        this.panel_.onDisable();
        return;
    }
    private void switchItemCallback(IUIListObject obj, int id)
    {
        MailObject component = obj.gameObject.GetComponent<MailObject>();
        // Rebinds a reused row to index id and highlights it only when id is the stored selection.
        component.setSendItem(this.mailItemList_[id], new Action<UIButton, MailItem, MailObject>(this.selectItem), id == this.selectedId_);
        return;
    }
    private void eraseSendMail(MailItem item)
    {
        MessageTableAccessor msgTable = this.msgTable_;
        commonWindow.pushYesNoWindow(msgTable.getMessage("WindowMsg_049_Title"), msgTable.getMessage("WindowMsg_049_Body"), null, new SceneManager.PrefabEndCallback(delegate (Hashtable hash) {
            if (commonWindow_ContentYesNo.isResultYes(hash))
            {
                // false is passed here as in eraseAllSendMail, while the received panel passes
                // true.
                this.eraseCall(this.scrollList_, item, this.msgTable_.getMessage("WindowMsg_050_Title"), this.msgTable_.getMessage("WindowMsg_050_Body"), false);
            }
        }), 0f, null, string.Empty, string.Empty);
        return;
    }
    protected override void selectItem(UIButton button, MailItem mailItem, MailObject mailObj)
    {
        if (null != this.selectedBtn_)
        {
            this.selectedBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        this.selectedBtn_ = button;
        // Disabling the chosen button marks it as selected; the previous one is set back to normal
        // first.
        button.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        this.detailView_.GetComponent<MailDetail>().setup(MailPanel.MailType.Send, mailItem, mailObj, new Action<MailItem>(this.eraseSendMail), new Action<MailItem>(this.replyMail));
        this.selectedId_ = this.mailItemList_.IndexOf(mailItem);
        return;
    }
    public void updateList()
    {
        // The current rows go to removeItem before createList starts a fresh request and rebuilds
        // the list.
        this.removeItem(this.scrollList_, this.mailItemList_);
        this.createList();
        return;
    }
    private void eraseAllSendMail()
    {
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        MessageTableAccessor msgTable = this.msgTable_;
        commonWindow.pushYesNoWindow(msgTable.getMessage("WindowMsg_049_Title"), msgTable.getMessage("WindowMsg_049_Body"), null, new SceneManager.PrefabEndCallback(delegate (Hashtable hash) {
            if (commonWindow_ContentYesNo.isResultYes(hash))
            {
                // The whole mailItemList_ is erased, reusing the single-mail window texts 049 and
                // 050.
                this.eraseCall(this.scrollList_, this.mailItemList_, this.msgTable_.getMessage("WindowMsg_050_Title"), this.msgTable_.getMessage("WindowMsg_050_Body"), false);
            }
        }), 0f, null, string.Empty, string.Empty);
        return;
    }
}
