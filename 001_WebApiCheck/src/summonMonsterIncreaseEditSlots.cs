/*
 * Fills the slot-increase panel. setup writes the fixed labels and caches the unit format.
 * setUnitTimeTexts and setTimeText then show a monster's unit count and remaining time, using
 * placeholders and a gray background when no monster is given. setCampaignViewEnable swaps the
 * status text area for the campaign text.
 */
using UnityEngine;

public class summonMonsterIncreaseEditSlots : MonoBehaviour
{
    private static readonly Color32 grayColor_g = new Color32(230, 224, 218, 255);

    private static readonly Color32 increaseColor_g = new Color32(byte.MaxValue, 229, 178, byte.MaxValue);

    public SummonMonsterItemStatusView statusView_;

    public utilityObject costIcon_;

    public SpriteText costText_;

    public SpriteText increaseText_;

    public SpriteText unitInfo_;

    public SpriteText timeInfo_;

    public GameObject statusTextRoot_;

    public GameObject campaignTextRoot_;

    public SpriteText campaignMainText_;

    public SpriteText campaignSubText_;

    public SpriteText campaignIncreaseText_;

    public UIButton timeInfoBg_;

    private MessageTableAccessor msgTable_;

    private string increaseUnitViewFormet_ = string.Empty;

    /// <summary>
    /// Must run before setUnitTimeTexts, which formats with the cached increaseUnitViewFormet_. The
    /// rarity name key is built from the number, so 4 looks up SystemMsg_Rare4.
    /// </summary>
    public void setup(int canIncreaseRare)
    {
        this.msgTable_ = Singleton<MessageTableAccessor>.Instance;
        this.unitInfo_.GetComponentInParent<UIButton>().Text = this.msgTable_.getMessage("SystemMsg_Unit");
        this.timeInfoBg_.Text = this.msgTable_.getMessage("SystemMsg_Residue");
        this.campaignMainText_.Text = this.msgTable_.getMessage("SystemMsg_IncreaseCampaignNow");
        this.campaignSubText_.Text = this.msgTable_.getMessage("MonsterMsg_IncreaseCampMsg");
        this.campaignIncreaseText_.Text = StringUtil.format(this.msgTable_.getMessage("SystemMsg_IncreaseLimitRare"), this.msgTable_.getMessage("SystemMsg_Rare" + canIncreaseRare.ToString()));
        this.increaseUnitViewFormet_ = this.msgTable_.getMessage("SystemMsg_IncreaseUnitView");
        this.increaseText_.Text = string.Empty;
    }

    public void setUnitTimeTexts(summonMonsterStatus st, double time)
    {
        this.setTimeText(st, time);
        string text = string.Empty;
        if (st == null)
        {
            text = StringUtil.format(this.increaseUnitViewFormet_, "---", "---", "---");
        }
        else
        {
            int unit = st.Unit;
            // Passes the current, maximum and next unit counts; Unit 3 with MaxUnit 5 gives 3, 5
            // and 4.
            text = StringUtil.format(this.increaseUnitViewFormet_, unit, st.MaxUnit, unit + 1);
        }
        StringUtil.setTextToSpriteText(this.unitInfo_, text);
    }

    public void setTimeText(summonMonsterStatus st, double time)
    {
        if (st == null)
        {
            this.timeInfo_.Text = "--- : ---";
            this.timeInfoBg_.Color = summonMonsterIncreaseEditSlots.grayColor_g;
        }
        else
        {
            this.timeInfo_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(time, true, true);
            this.timeInfoBg_.Color = summonMonsterIncreaseEditSlots.increaseColor_g;
        }
    }

    /// <summary>
    /// After either call, exactly one of the two text roots is active.
    /// </summary>
    public void setCampaignViewEnable(bool enable)
    {
        if (enable)
        {
            this.statusTextRoot_.SetActive(false);
            this.campaignTextRoot_.SetActive(true);
        }
        else
        {
            this.statusTextRoot_.SetActive(true);
            this.campaignTextRoot_.SetActive(false);
        }
    }
}
