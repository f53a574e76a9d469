/*
 * Shows one mail in a detail pane and wires up its action buttons. Start sets the fixed button
 * labels, prepares the scroll text and clears the pane, then records the delete button's authored
 * position. setup restores or re-centres the delete button from that position. setup fills in
 * sender, relative time and body and chooses which of the guild, reply and delete buttons appear;
 * clear hides them all and shows the select prompt again.
 */
using UnityEngine;

public class MailDetail : MonoBehaviour
{
    [SerializeField] private TextMesh nameText_ = null;
    [SerializeField] private TextMesh bodyText_ = null;
    [SerializeField] private SpriteText dateText_ = null;

    [SerializeField]
    private UIButton deleteBtn_ = null;
    [SerializeField]
    private UIButton replyBtn_ = null;
    [SerializeField]
    private UIButton resendBtn_ = null;
    [SerializeField]
    private UIButton toGuildBtn_ = null;

    [SerializeField] private SpriteText deleteBtnLabel_ = null;
    [SerializeField] private SpriteText replyBtnText_ = null;
    [SerializeField] private SpriteText resendText_ = null;

    [SerializeField] private GameObject lineObj_ = null;
    [SerializeField] private SpriteText selectDetailText_ = null;
    [SerializeField] private DetailScrollList detailScroll_ = null;

    /// <summary>
    /// Mail currently shown. The reply and guild callbacks read this field at tap time, so they act
    /// on whichever mail is shown then.
    /// </summary>
    private MailItem mailItem_;

    private Vector3 deleteBtnPos_;


    void Start()
    {
        MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
        deleteBtnLabel_.Text = messageAccessor.getMessage("SystemMsg_MailErase");
        replyBtnText_.Text = messageAccessor.getMessage("SystemMsg_MailReturnMail");
        resendText_.Text = messageAccessor.getMessage("SystemMsg_MailResend");
        toGuildBtn_.Text = messageAccessor.getMessage("SystemMsg_ToGuild");

        detailScroll_.setup();
        clear();

        // Captured once here. The re-centring in setup changes the delete button's x, and this
        // copy keeps the original spot to restore later.
        deleteBtnPos_ = deleteBtn_.gameObject.transform.localPosition;
    }

    public void setup(MailPanel.MailType type, MailItem item, MailObject mailObj, System.Action<MailItem> eraseCallBack, System.Action<MailItem> replyCallBack)
    {
        this.lineObj_.SetActive(true);
        this.selectDetailText_.gameObject.SetActive(false);
        
        mailItem_ = item;
        nameText_.text = mailItem_.Info.Name;
        dateText_.Text = Singleton<TimeFormatter>.Instance.formatTimeAgo(mailItem_.MailTime);

        detailScroll_.setText(mailItem_.Info.text_);

        // Erase receives the item passed to this call, not the field.
        deleteBtn_.SetValueChangedDelegate(
            (obj) =>
            {
                ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
                eraseCallBack(item);
            }
            );

        replyBtn_.SetValueChangedDelegate(
            (obj) =>
            {
                ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
                replyCallBack(mailItem_);
            }
            );

        HudUtil.setButtonDelegate(toGuildBtn_,
                                  "nt_sys_000",
                                  () =>
                                  {
                                      GuildView.pushOtherGuildView(mailItem_.InvitedGuildId, acceptInvitation: true);
                                  });

        deleteBtn_.gameObject.SetActive(true);
        replyBtn_.gameObject.SetActive(false);
        toGuildBtn_.gameObject.SetActive(false);

        // A guild invite (id above 0) shows the guild button. Otherwise received mail whose sender
        // id is not "0" shows reply. In both cases delete keeps its original position. With
        // neither, delete stands alone and moves to x = 0, keeping y and z. The resend button
        // stays hidden here.
        if (mailItem_.InvitedGuildId > 0)
        {
            toGuildBtn_.gameObject.SetActive(true);
            deleteBtn_.gameObject.transform.localPosition = deleteBtnPos_;
        }
        else if (type == MailPanel.MailType.Receive
                 && mailItem_.Info.UserId != "0")
        {
            replyBtn_.gameObject.SetActive(true);
            deleteBtn_.gameObject.transform.localPosition = deleteBtnPos_;
        }
        else
        {
            deleteBtn_.gameObject.transform.localPosition = new Vector3(0, deleteBtnPos_.y, deleteBtnPos_.z);
        }
    }

    /// <summary>
    /// Also called from Start, so the pane begins empty with the prompt visible.
    /// </summary>
    public void clear()
    {
        this.deleteBtn_.gameObject.SetActive(false);
        this.replyBtn_.gameObject.SetActive(false);
        this.resendBtn_.gameObject.SetActive(false);
        this.toGuildBtn_.gameObject.SetActive(false);

        this.lineObj_.SetActive(false);
        this.selectDetailText_.gameObject.SetActive(true);
        
        detailScroll_.setText(string.Empty);
        nameText_.text = string.Empty;
        bodyText_.text = string.Empty;
        dateText_.Text = string.Empty;
    }

    /// <summary>
    /// Sets the prompt that clear shows; key is looked up in the message table.
    /// </summary>
    public void setSelectText(string key)
    {
        MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
        this.selectDetailText_.Text = messageAccessor.getMessage(key);
    }
}
