/*
 * List button for one quest area that shows how long remains until the area ends. setup labels the
 * remaining-time title from the message table. setEndAt shows the formatted span only while the
 * end lies in the future and fewer than 256 days away. Both the normal and the selected panel
 * report a tap through choiceCallback_, and cost, level and HP are not shown.
 */
using UnityEngine;
using System;

// UI（クエスト情報ボタン）
public class QuestSelectAreaItem : QuestSelectListItemBase
{
    // 残り時間を表示する最大日数
    private const double maxShowEndAtDays_g = 256.0;
    [SerializeField] private BTButton endAtTitlePanel_;

    // UI（クエスト情報ボタン）
    public override void setup(QuestSelectDataHolder.ListItemData data, Action<QuestSelectListItemBase> callback)
    {
        base.setup(data, callback);
        var msgTa = Singleton<MessageTableAccessor>.Instance;
        endAtTitlePanel_.Text = msgTa.getMessage("SystemMsg_Residue");
    }

    protected override void setEndAt(long endAt)
    {
        var dt = ClockTimer.getDateTimeByUnixTime(endAt);
        var span = dt - clockTimer_.ServerDate;

        // Example: an end 2 days 5 hours ahead passes both checks and is formatted; an end already
        // passed or 300 days ahead hides both the title and the text. span.Days counts whole days,
        // so 255 days 23 hours still shows.
        if (0 < span.TotalSeconds && span.Days < maxShowEndAtDays_g)
        {
            endAtTitlePanel_.gameObject.SetActive(true);
            endAtText_.gameObject.SetActive(true);

            endAtText_.Unclip();
            var tf = Singleton<TimeFormatter>.Instance;
            endAtText_.Text = tf.formatTimeSpan_DH_to_S(span, true, true);
        }
        else
        {
            endAtTitlePanel_.gameObject.SetActive(false);
            endAtText_.gameObject.SetActive(false);
        }
    }

    protected override void setPanelCallback()
    {
        HudUtil.setListButtonDelegate(basePanel_, "nt_sys_000", () =>
        {
            if (choiceCallback_ != null) choiceCallback_(this);
        });
        HudUtil.setListButtonDelegate(choiceBasePanel_, "nt_sys_000", () =>
        {
            if (choiceCallback_ != null) choiceCallback_(this);
        });
    }

    protected override void setCost(int cost) { /* no action */ }
    protected override void setLevel(int level) { /* no action */ }
    protected override void setHp(long max, long current) { /* no action */ }
}
