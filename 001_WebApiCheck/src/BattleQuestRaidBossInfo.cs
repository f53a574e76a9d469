/*
 * Shows a raid boss's icon, name, level, HP gauge and countdown. setup must run first. It stores
 * the gauge's full width and the maximum HP, calls setHpL, converts the given time to the end
 * DateTime, fills the labels, and picks the icon's material and UVs from the UV cache. Later calls
 * to setHpL rescale the gauge against that stored width, and Update rewrites the countdown each
 * frame from the server clock.
 */
using System;
using System.Collections;
using UnityEngine;

public class BattleQuestRaidBossInfo : MonoBehaviour
{
    [SerializeField]
    SimpleSprite bossIcon_;
    [SerializeField]
    SpriteText lvNumText_;
    [SerializeField]
    SpriteText bossNameText_;
    [SerializeField]
    BTButton hpGauge_;
    [SerializeField]
    SpriteText hpRatioText_;
    [SerializeField]
    SpriteText remainTime_;
    [SerializeField]
    SpriteText restText_;
    [SerializeField]
    SpriteText callText_;
    [SerializeField]
    SpriteText readyText_;
    [SerializeField]
    SpriteText remainMemberText_;
    [SerializeField]
    SpriteText attendanceText_;
    [SerializeField]
    SpriteText rewardText_;

    MessageTableAccessor msgTable_;

    float hpGaugeWidth_;
    int remainMember_;

    TimeFormatter timeFormatter_;

    DateTime dateTime_;

    long MaxHpL_;

    Hashtable bossInfo_;


    public int RemainMember
    {
        get { return remainMember_; }
        set { remainMember_=value; }
    }

    void Update()
    {
        // Once the end time has passed, the span is clamped to zero so the label never shows a
        // negative duration.
        TimeSpan remainTime = dateTime_ - ServiceLocator<ClockTimer>.Instance.ServerDate;

        if(remainTime < TimeSpan.Zero)
        {
            remainTime = TimeSpan.Zero;
        }

        string timeText = TimeFormatter.Instance.formatTimeSpan_DH_to_S(remainTime, isDayCompact: true, isHourCompact: true);

        remainTime_.Text = timeText;
    }

    private string getRatioText(float ratio)
    {
        // Rounds up, so any remaining fraction shows as the next whole percent: 0.123 becomes
        // 12.3, shown as 13%.
        return Mathf.CeilToInt(ratio * 100).ToString() + "%";
    }

    public void setHpL(long nowHpL)
    {
        // An HP above the stored maximum becomes the new maximum, which gives a full gauge.
        // Example: with a maximum of 2000 and a current HP of 500, the ratio is 0.25, so the gauge
        // is a quarter of hpGaugeWidth_ and the text reads 25%.
        if(nowHpL > MaxHpL_)
        {
            MaxHpL_ = nowHpL;
        }

        float ratio = Math.Min((float)(nowHpL / ( double)MaxHpL_), 1.0f);

        if (hpGauge_ != null)
        {
            hpGauge_.SetSize(ratio * hpGaugeWidth_, hpGauge_.height);
        }

        if (hpRatioText_ != null)
        {
            hpRatioText_.Text = getRatioText(ratio);
        }
    }



    public void setup(string bossLevelMasterId, string bossMasterId, string nameId, int level, long nowHpL, long maxHpL, long remainTime, int memberNum)
    {
        timeFormatter_ = Singleton<TimeFormatter>.Instance;
        msgTable_ = Singleton<MessageTableAccessor>.Instance;

        // Must be read before setHpL, which resizes the gauge. Reading it afterwards would store
        // an already shrunk width, and every later setHpL would scale from that.
        hpGaugeWidth_ = hpGauge_.width;

        MaxHpL_ = maxHpL;

        setHpL(nowHpL);

        dateTime_ = ClockTimer.getDateTimeByUnixTime(remainTime);

        BossTableAccessor bossTable = Singleton<BossTableAccessor>.Instance;

        bossNameText_.Text = msgTable_.getMessage(nameId);

        lvNumText_.Text = level.ToString();

        remainMember_ = memberNum;
        remainMemberText_.Text = string.Empty;

        string resultTimerText = timeFormatter_.formatTimeSpan_D_to_S(dateTime_ - ServiceLocator<ClockTimer>.Instance.ServerDate);

        remainTime_.Text = resultTimerText;
        restText_.Text = msgTable_.getMessage("SystemMsg_Residue");
        callText_.Text = msgTable_.getMessage("SystemMsg_RaidJoinRequest");
        readyText_.Text = msgTable_.getMessage("SystemMsg_RaidStart");

        Raidboss_list_01TableAccessor raidBossTable = Singleton<Raidboss_list_01TableAccessor>.Instance;

        string imageName = bossTable.getImageName(bossLevelMasterId);

        // Falls back to the raid boss list image, looked up by boss id, when the level entry has
        // no image name.
        if (imageName == null || imageName == string.Empty)
        {
            imageName = raidBossTable.getImageName(bossMasterId);
        }

        QuestUvCache uvCache = ServiceLocator<QuestUvCache>.Instance;
        UnityEngine.Rect uv = uvCache.getUvCoords(QuestUvCache.SelectType.None, imageName);

        bossIcon_.SetMaterial(uvCache.getMaterial(QuestUvCache.SelectType.None, imageName));
        bossIcon_.SetSize(uv.width, uv.height);
        bossIcon_.SetUVsFromPixelCoords(uv);


        attendanceText_.Text = msgTable_.getMessage("SystemMsg_JoinMember");
        rewardText_.Text = msgTable_.getMessage("SystemMsg_RewardView");
    }

    private string createRemainMemberFormatText(int num)
    {
        return StringUtil.format(msgTable_.getMessage("SystemMsg_RaidRemainRequest"), num.ToString());
    
    }

}
