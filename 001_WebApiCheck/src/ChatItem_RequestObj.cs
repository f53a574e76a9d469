/*
 * Fills the yell-request panel of a chat row: title, own remaining send count, requested and
 * maximum counts, a gauge scaled to its background width, and the yell button. With no YellData,
 * the gauge and button are hidden and nothing else is set. setup registers setTapEventEnable on
 * the base row. changeTapEventEnable, which ChatItemBase.updateYell also calls, recomputes the
 * count text and button state from current values.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


/// <summary>
/// チャットのアイテムのイエル要求表示
/// </summary>
public class ChatItem_RequestObj : UIBehaviour
{
    #region Inspector

    /// <summary>
    /// イエル要求タイトル
    /// </summary>
    [SerializeField]
    private Text requestTitle_;

    /// <summary>
    /// 要求している数
    /// </summary>
    [SerializeField]
    private Text requestCount_;

    /// <summary>
    /// プログレス（ゲージ増減）
    /// </summary>
    [SerializeField]
    private Image progress_;

    /// <summary>
    /// プログレスの基準（ゲージ背景）
    /// </summary>
    [SerializeField]
    private Image progressBg_;

    /// <summary>
    /// 送信数
    /// </summary>
    [SerializeField]
    private Text sendCount_;

    /// <summary>
    /// イエルボタンのテキスト
    /// </summary>
    [SerializeField]
    private Text yellButtonText_;

    /// <summary>
    /// イエルボタン
    /// </summary>
    [SerializeField]
    private Button yellButton_;

    #endregion Inspector

    #region Field

    /// <summary>
    /// 自分の親タチチャット
    /// </summary>
    private ChatItemBase baseItem_;

    /// <summary>
    /// ステイトメント
    /// </summary>
    private ChatStatement statement_;

    #endregion Field

    /// <summary>
    /// 作成情報反映
    /// </summary>
    /// <param name="baseItem"></param>
    /// <param name="statement"></param>
    public void setup(ChatItemBase baseItem, ChatStatement statement)
    {
        baseItem_ = baseItem;
        statement_ = statement;

        // Read first so the full gauge width is known before the bar is scaled.
        float progressWidth = progressBg_.rectTransform.rect.width;

        bool canYell = false;
        if (statement.YellData != null)
        {
            canYell = statement.YellData.canDonateYell();
        }
        else
        {
            progress_.gameObject.SetActive(false);
            progressBg_.gameObject.SetActive(false);
            yellButton_.gameObject.SetActive(false);
            return;
        }

        var msgTable = Singleton<MessageTableAccessor>.Instance;

        //イエル要求のタイトル
        requestTitle_.text = msgTable.getMessage("ChatMsg_request");

        //自分が送信可能な残数
        int sendCount = ServiceLocator<ChatMain>.Instance.OwnYellSendCount;

        // The send count is shown only when tapping is enabled, the count is non-negative and
        // ChatMain.IsYellAccess is true.
        if (baseItem_.IsTapEnable && sendCount >= 0 && ChatMain.IsYellAccess)
        {
            sendCount_.text = StringUtil.format(msgTable.getMessage("ChatMsg_send_yell_count"), sendCount);
        }
        else
        {
            sendCount_.text = string.Empty;
        }

        //残り送信回数
        requestCount_.text = StringUtil.format(msgTable.getMessage("ChatMsg_yell_request_count"),
                                   statement.YellData.YellCount,
                                   statement.YellData.MaxYellCount);

        //幅をセット
        float count = (float)statement.YellData.YellCount / (float)statement.YellData.MaxYellCount;
        // Bar width is background width times YellCount/MaxYellCount, e.g. 300 wide with 3 of 10
        // gives 90.
        Vector2 vec = progress_.rectTransform.sizeDelta;
        vec.x = progressWidth * count;
        progress_.rectTransform.sizeDelta = vec;

        // The button is disabled when tapping is off, the statement cannot take a yell, or
        // ChatMain.IsYellAccess is true.
        if (!baseItem_.IsTapEnable || !canYell || ChatMain.IsYellAccess)
        {
            yellButtonText_.text = msgTable.getMessage("ChatMsg_yell_cant_yell");
            yellButton_.interactable = false;
        }
        else
        {
            yellButtonText_.text = msgTable.getMessage("ChatMsg_send_yell"); ;
            yellButton_.interactable = true;
        }

        baseItem_.setChangeTapEnableCallback(setTapEventEnable);
    }

    /// <summary>
    /// タップの可否のコールバック
    /// </summary>
    /// <param name="in_enable"></param>
    private void setTapEventEnable(bool in_enable)
    {
        changeTapEventEnable();
    }

    /// <summary>
    /// タップ可能かを決めるイベントコールバック
    /// </summary>
    public void changeTapEventEnable()
    {
        var msgTable = Singleton<MessageTableAccessor>.Instance;

        //自分が送信可能な残数
        int ownSendCount = ServiceLocator<ChatMain>.Instance.OwnYellSendCount;

        // The count text is always set first; the disabled branch below clears it again when
        // IsYellAccess is false.
        sendCount_.text = StringUtil.format(msgTable.getMessage("ChatMsg_send_yell_count"), ownSendCount);

        if (!baseItem_.IsTapEnable || ownSendCount < 0)
        {
            // The text and state are rewritten only if the button is still interactable.
            if (yellButton_.interactable)
            {
                yellButtonText_.text = msgTable.getMessage("ChatMsg_yell_cant_yell");
                yellButton_.interactable = false;
            }
            if (ChatMain.IsYellAccess == false)
            {
                sendCount_.text = string.Empty;
            }
        }
        else
        {
            // When tapping is allowed, the button state follows canDonateYell and IsYellAccess, as
            // in setup.
            if (statement_.YellData.canDonateYell() == false || ChatMain.IsYellAccess)
            {
                yellButtonText_.text = msgTable.getMessage("ChatMsg_yell_cant_yell");
                yellButton_.interactable = false;
            }
            else
            {
                yellButton_.interactable = true;
                yellButtonText_.text = msgTable.getMessage("ChatMsg_send_yell"); ;
            }
        }
    }
}
