/*
 * Renders one mail row in a scrolling inbox or sent list from a MailItem, filling in the sender
 * name, the first line of the body, a relative send time and an optional monster icon.
 * setReceiveItem or setSendItem must run first, because they store the MailItem that every
 * property reads and they fetch the text-enable helpers. A tap on the background is passed to the
 * caller's select callback. textEnbleChangerChangeList attaches those helpers to a scroll list,
 * and free resets the button state, helpers and icon so the object can show another mail.
 */
using System;
using UnityEngine;

/** メールデータ１つの描画を実現 */
public class MailObject : MonoBehaviour
{
    /** 名前 */
    [SerializeField]
    private TextMesh     name_;

    /** 内容 */
    [SerializeField]
    private TextMesh     text_;

    /** 送信時間 */
    [SerializeField]
    private SpriteText   time_;

    /** モンスターアイコン置き場 */
    [SerializeField]
    private Transform    iconRoot_;

    /** 背景 */
    [SerializeField]
    private UIButton     bgButton_;

    /// 再読ボタン
    [SerializeField]
    private PackedSprite rereadBtn_;

    /// 受け取るボタン
    [SerializeField]
    private PackedSprite receiveBtn_;

    /// 配信日付
    [SerializeField]
    private SpriteText   dateLabel_;

    [SerializeField]
    private PackedSprite operationIcon_;

    /// モンスターアイコン差し換え用
    [SerializeField]
    private SimpleSprite icon_;

    /// <summary>
    /// Body lines of at least charNumLimit_ characters are cut to fixCharNum_ characters, so
    /// fixCharNum_ must not exceed the length checked or Substring would throw.
    /// </summary>
    private int charNumLimit_ = 15;
    private int fixCharNum_ = 15;
    /// <summary>
    /// Set by setSendItem or setReceiveItem; IsRead, MailTime, Info and Id all dereference it, so
    /// they throw until one of those has run.
    /// </summary>
    private MailItem mailItem_;
    /// <summary>
    /// Looked up once on the name TextMesh and kept across reuses; if the component is absent it
    /// stays null, which textEnbleChangerChangeList and free both check for.
    /// </summary>
    private TextMeshEnabledChanger nameEnableChanger_;
    private TextMeshEnabledChanger textEnableChanger_;

    public bool IsRead
    {
        get
        {
            return mailItem_.IsRead;
        }
        // Setting the flag also swaps which button shows: unread mail shows the receive button and
        // read mail shows the reread button.
        set
        {
            mailItem_.IsRead = value;

            receiveBtn_.gameObject.SetActive(!mailItem_.IsRead);
            rereadBtn_.gameObject.SetActive(mailItem_.IsRead);
        }
    }
    public long MailTime
    {
        get
        {
            return mailItem_.MailTime;
        }
    }
    /// <summary>
    /// True after setReceiveItem and false after setSendItem; MailPanel.readMail only marks mail as
    /// read when this is true.
    /// </summary>
    public bool IsReceive { get; private set; }
    public PlayerInfo Info
    {
        get
        {
            return mailItem_.Info;
        }
    }
    public int Id
    {
        get
        {
            return mailItem_.Id;
        }
    }

    /** 初期化 */
    void Start()
    {
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
        dateLabel_.Text = msgTable.getMessage("SystemMsg_MailSendDate");
        // Runs after the label text is set, so the scaling fits the localized string to the parent
        // button.
        localizeTextScale.Instance.scalingTextToButton(dateLabel_.transform.parent.GetComponent<UIButton>(), dateLabel_, 8.0f);
    }

    public void setSendItem(MailItem item, Action<UIButton, MailItem, MailObject> selectFunc, bool selected = false)
    {
        IsReceive = false;
        mailItem_ = item;

        if (null == nameEnableChanger_)
        {
            nameEnableChanger_ = name_.GetComponent<TextMeshEnabledChanger>();
        }
        if (null == textEnableChanger_)
        {
            textEnableChanger_ = text_.GetComponent<TextMeshEnabledChanger>();
        }
        // Sent mail never shows the operation icon; only setReceiveItem can turn it on.
        operationIcon_.gameObject.SetActive(false);

        // With a rental monster, the icon takes its material and pixel UVs from the shared cache
        // for that monster id and is sized 94 by 94. Otherwise a size of zero hides it while
        // keeping the object.
        if (mailItem_.Info.RentalMonster != null)
        {

                var uvSets = ServiceLocator<monsterObjectUvCache>.Instance;
                var monsterId = mailItem_.Info.RentalMonster.MonsterId;
                var uv = uvSets.getUvCoords(monsterObject.SpriteType.NewScrollMonster, monsterId);
                
                icon_.SetMaterial(uvSets.getMaterial(monsterObject.SpriteType.NewScrollMonster, monsterId));
                icon_.SetSize(94.0f,94.0f);                
                icon_.SetUVsFromPixelCoords(uv) ;

        }
        else
        {
   
                icon_.SetSize(0.0f,0.0f);           

        }




        name_.text = mailItem_.Info.Name;
        // Only the first line of the body is shown. idx is -1 when there is no newline and 0 when
        // the body starts with one, and both keep the whole text; "Hi\nthere" becomes "Hi".
        int idx = mailItem_.Info.text_.IndexOf("\n");
        if( 0 < idx )
        {
            text_.text = mailItem_.Info.text_.Substring(0, idx);
        }
        else
        {
            text_.text = mailItem_.Info.text_;
        }

        // With both limits at 15, a 20-character line becomes its first 15 characters plus "...",
        // a 15-character line stays as it is, and shorter lines are untouched.
        if (charNumLimit_ <= text_.text.Length)
        {
            if (text_.text.Length - charNumLimit_ > 0)
            {
                text_.text = text_.text.Substring(0, fixCharNum_) + "...";
            }
            else
            {
                text_.text = text_.text.Substring(0, fixCharNum_);
            }
        }
        time_.Text = Singleton<TimeFormatter>.Instance.formatTimeAgo(mailItem_.MailTime);
        // The delegate ignores every pointer event except a tap, and it reads mailItem_ at tap
        // time, so it reports whatever mail this object holds then.
        bgButton_.SetInputDelegate((ref POINTER_INFO ptr) =>
        {
            if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            {
                return;
            }
            if (selectFunc != null)
            {
                selectFunc(bgButton_, mailItem_, this);
            }
        });
        // Sent mail has no read state to act on, so both the reread and receive buttons stay
        // hidden.
        rereadBtn_.gameObject.SetActive(false);
        receiveBtn_.gameObject.SetActive(false);

        // A disabled background marks this row as the currently selected one.
        if (selected)
        {
            bgButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        else
        {
            bgButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
    }

    public void setReceiveItem(MailItem item, Action<UIButton, MailItem, MailObject> selectFunc, bool selected = false)
    {
        IsReceive = true;
        mailItem_ = item;

        if (null == nameEnableChanger_)
        {
            nameEnableChanger_ = name_.GetComponent<TextMeshEnabledChanger>();
        }
        if (null == textEnableChanger_)
        {
            textEnableChanger_ = text_.GetComponent<TextMeshEnabledChanger>();
        }
        // Only a sender whose UserId is the string "0" gets the operation icon.
        if (item.Info.UserId == "0")
        {
            operationIcon_.gameObject.SetActive(true);
        }
        else
        {
            operationIcon_.gameObject.SetActive(false);
        }
        
        if (mailItem_.Info.RentalMonster != null)
        {

           

                var uvSets = ServiceLocator<monsterObjectUvCache>.Instance;
                var monsterId = mailItem_.Info.RentalMonster.MonsterId;
                var uv = uvSets.getUvCoords(monsterObject.SpriteType.NewScrollMonster, monsterId);
                
                icon_.SetMaterial(uvSets.getMaterial(monsterObject.SpriteType.NewScrollMonster, monsterId));
                icon_.SetSize(94.0f,94.0f);                
                icon_.SetUVsFromPixelCoords(uv) ;
     
        }
        else
        {

                icon_.SetSize(0.0f,0.0f);           
            
        }

        name_.text = mailItem_.Info.Name;
        int idx = mailItem_.Info.text_.IndexOf("\n");
        if (0 < idx)
        {
            text_.text = mailItem_.Info.text_.Substring(0, idx);
        }
        else
        {
            text_.text = mailItem_.Info.text_;
        }
        if (charNumLimit_ <= text_.text.Length)
        {
            if (text_.text.Length - charNumLimit_ > 0)
            {
                text_.text = text_.text.Substring(0, fixCharNum_) + "...";
            }
            else
            {
                text_.text = text_.text.Substring(0, fixCharNum_);
            }
        }
        time_.Text = Singleton<TimeFormatter>.Instance.formatTimeAgo(mailItem_.MailTime);
        // Received mail shows exactly one of the two buttons, chosen by the stored read flag, in
        // the same way as the IsRead setter.
        receiveBtn_.gameObject.SetActive(!mailItem_.IsRead);
        rereadBtn_.gameObject.SetActive(mailItem_.IsRead);
        bgButton_.SetInputDelegate((ref POINTER_INFO ptr) =>
        {
            if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            {
                return;
            }
            if (selectFunc != null)
            {
                selectFunc(bgButton_, mailItem_, this);
            }
        });

        if (selected)
        {
            bgButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        else
        {
            bgButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
    }

    /// <summary>
    /// A helper not yet fetched by setSendItem or setReceiveItem is skipped.
    /// </summary>
    public void textEnbleChangerChangeList(UIScrollList scrollList)
    {
        if (nameEnableChanger_ != null)
        {
            nameEnableChanger_.changeList(scrollList);
        }
        if (textEnableChanger_ != null)
        {
            textEnableChanger_.changeList(scrollList);
        }
    }

    /// <summary>
    /// Undoes per-mail state before the object goes back to the pool: a disabled background returns
    /// to normal, both helpers are detached by passing null, and an assigned icon material is
    /// dropped and the icon shrunk to zero.
    /// </summary>
    public void free()
    {
        if (bgButton_.controlState == UIButton.CONTROL_STATE.DISABLED)
        {
            bgButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        if (nameEnableChanger_ != null)
        {
            nameEnableChanger_.changeList(null);
        }
        if (textEnableChanger_ != null)
        {
            textEnableChanger_.changeList(null);
        }

        if (icon_.GetComponent<Renderer>().sharedMaterial != null)
        {
            icon_.GetComponent<Renderer>().material=null;
            icon_.SetSize(0.0f,0.0f);

        }
    }
}
