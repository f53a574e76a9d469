/*
 * Fills a chat list entry with a message and, optionally, a send time. It then resizes the white
 * panel to the rendered text heights and places the texts inside it. With a time, the date text
 * sits below the message. Without one, the date text is hidden and only the message sets the
 * height.
 */
using UnityEngine;

/// <summary>
/// ギルドチャット簡易アイテム
/// </summary>
[RequireComponent(typeof(UIListItemContainer))]
public class GuildChatSimpleItem : MonoBehaviour
{
    [SerializeField]
    private BTButton panel_;      // 白い枠
    [SerializeField]
    private SpriteText bodyText_; // ギルドメッセージ
    [SerializeField]
    private SpriteText dateText_; // チャット送信日時

    /// <summary>
    /// Vertical spacing constants used for the panel height and the text placement.
    /// </summary>
    private readonly float textSpan_ = 10.0f;
    private readonly float frameWhiteSpace_ = 12.0f;
    private readonly float shadowHeight_ = 6.0f;

    public void setup(string message, long time)
    {
        bodyText_.Text = message;
        System.DateTime dt = ClockTimer.getDateTimeByUnixTime(time);
        dateText_.Text = Singleton<TimeFormatter>.Instance.formatDateTime_YMDHM(dt);

        // ボタンサイズ変更
        float messageHeight = bodyText_.gameObject.GetComponent<Renderer>().bounds.size.y;
        float dateHeight = dateText_.gameObject.GetComponent<Renderer>().bounds.size.y;
        // Example: a message 40 high and a date 20 high give 40+20+10+24+6 = 100.
        float buttonHeight = messageHeight + dateHeight + textSpan_ + (frameWhiteSpace_ * 2) + (shadowHeight_);
        panel_.SetSize(panel_.width, buttonHeight);

        // テキスト位置変更
        bodyText_.transform.localPosition = new Vector3(-190, -frameWhiteSpace_, -1);
        // Places the date below the margin, the message and the gap, e.g. 12+40+10 = 62, giving Y
        // -62.
        float yDateTextPos = frameWhiteSpace_ + messageHeight + textSpan_;
        dateText_.transform.localPosition = new Vector3(190, -yDateTextPos, -1);

        // スケーリング
        localizeTextScale.Instance.scalingTextToButton(panel_, bodyText_, 60);
    }

    public void setup(string message)
    {
        dateText_.gameObject.SetActive(false);
        bodyText_.Text = message;

        // ボタンサイズ変更
        float messageHeight = bodyText_.gameObject.GetComponent<Renderer>().bounds.size.y;
        // Without a date there is no gap and no shadow allowance: a message 40 high gives 64.
        float buttonHeight = messageHeight + (frameWhiteSpace_ * 2);
        panel_.SetSize(panel_.width, buttonHeight);

        // テキスト位置変更
        bodyText_.transform.localPosition = new Vector3(-190, -frameWhiteSpace_, -1);
    }
}
