/*
 * Draws one ranking row from a RankingListData and reports taps on it. setup fills the texts and
 * picks the player or guild layout. It creates the guild emblem the first time one is needed and,
 * through changeMode, switches the trophy area between the normal and guild battle layouts. It
 * also stores the tap callback. setupEmpty instead turns the row into a message line with no data
 * and no callback. setColorsForOwn and setColorsNormally tint the row for the local player's own
 * entry or for anyone else, and ontap_bg hands the row and its data to the stored callback on a
 * tap.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIListItemContainer))]
public class RankingListItem : MonoBehaviour
{
    private const string crownIconName = "icon_crown_001";

    private const string guildPointIconName = "icon_point_001";

    private static readonly Vector3 playerNamePos = new Vector3(-265f, 15f, -2f);

    private static readonly Vector3 guildNamePos = new Vector3(-186f, 15f, -2f);

    private static readonly Vector3 playerSubPos = new Vector3(58f, 0f, -1f);

    private static readonly Vector3 guildSubPos = new Vector3(58f, 0f, -1f);

    /// <summary>
    /// grey tints the subtitle and trophy backgrounds on normal rows. yellow tints the whole
    /// background on the own row, and setupEmpty uses the same color.
    /// </summary>
    private static readonly Color grey = new Color(0.9019608f, 0.8784314f, 0.854902f);

    private static readonly Color yellow = new Color(1f, 0.8980392f, 0.6980392f);

    [SerializeField]
    private UIButton bg_;

    [SerializeField]
    private TextMesh name_;

    [SerializeField]
    private TextMesh subText_;

    [SerializeField]
    private SpriteText rank_;

    [SerializeField]
    private SpriteText count_;

    [SerializeField]
    private Transform flag_;

    [SerializeField]
    private UIButton subTitleBg_;

    [SerializeField]
    private UIButton trophyBg_;

    [SerializeField]
    private UIButton rankBg_;

    [SerializeField]
    private UIButton rankBgBase_;

    [SerializeField]
    private SpriteText emptyText_;

    [SerializeField]
    private GameObject gvgSubParent_;

    [SerializeField]
    private BTButton gvgWinNumTitle_;

    [SerializeField]
    private SpriteText gvgWinNum_;

    [SerializeField]
    private BTButton gvgMedalNumTitle_;

    [SerializeField]
    private SpriteText gvgMedalNum_;

    [SerializeField]
    private utilityObject iconObject_;

    [SerializeField]
    private GameObject crownRoot_;

    [SerializeField]
    private SpriteText crownNum_;

    /// <summary>
    /// Created by the first setup under flag_ and reused by every later setup of this item.
    /// </summary>
    private GuildLevelEmblem emblem_;

    /// <summary>
    /// Null after setupEmpty; together with a null callback_, that makes ontap_bg ignore taps.
    /// </summary>
    private RankingListData data_;

    private Action<RankingListItem, RankingListData> callback_;

    /// <summary>
    /// The guild battle and normal trophy layouts use equal size and position values; what differs
    /// is the icon sprite that changeMode picks.
    /// </summary>
    private static readonly Vector2 defaultTrophyBgSize = new Vector2(150f, 46f);

    private static readonly Vector3 defaultTrophyBgPos = new Vector3(274f, 0f, -0.5f);

    private static readonly Vector3 defaultTrophyPos = new Vector3(36f, 0f, -0.5f);

    private static readonly Vector3 defaultTrophyCountPos = new Vector3(138f, 0f, -0.5f);

    private static readonly Vector2 gvgRankingTrophyBgSize = new Vector2(150f, 46f);

    private static readonly Vector3 gvgRankingTrophyBgPos = new Vector3(274f, 0f, -0.5f);

    private static readonly Vector3 gvgTrophyCountPos = new Vector3(138f, 0f, -0.5f);

    /// <summary>
    /// Highlights the local player's entry. The GvG title buttons are recolored only when the
    /// prefab assigns gvgWinNumTitle_.
    /// </summary>
    public void setColorsForOwn()
    {
        this.subTitleBg_.Color = Color.white;
        this.trophyBg_.Color = Color.white;
        this.bg_.Color = RankingListItem.yellow;
        if (this.gvgWinNumTitle_ != null)
        {
            this.gvgWinNumTitle_.Color = Color.white;
            this.gvgMedalNumTitle_.Color = Color.white;
        }
    }

    public void setColorsNormally()
    {
        this.subTitleBg_.Color = RankingListItem.grey;
        this.trophyBg_.Color = RankingListItem.grey;
        this.bg_.Color = Color.white;
        if (this.gvgWinNumTitle_ != null)
        {
            this.gvgWinNumTitle_.Color = RankingListItem.grey;
            this.gvgMedalNumTitle_.Color = RankingListItem.grey;
        }
    }

    public void setup(RankingListData data, Action<RankingListItem, RankingListData> tapCallback, RankingStateMng.RankingCategory type)
    {
        // Re-enables the parts that setupEmpty hides, so an item used for an empty row can later
        // show data again.
        this.trophyBg_.gameObject.SetActive(true);
        this.subTitleBg_.gameObject.SetActive(true);
        this.rankBg_.gameObject.SetActive(true);
        this.name_.gameObject.SetActive(true);
        if (this.emptyText_ != null)
        {
            this.emptyText_.gameObject.SetActive(false);
        }
        this.data_ = data;
        this.name_.text = data.Name;
        this.subText_.text = data.SubName;
        // The subtitle label is the UIButton on the parent of subText_.
        this.subText_.transform.parent.GetComponent<UIButton>().Text = data.SubTitle;
        // Rank and score are drawn only when positive. For example, a guildless own row with Rank
        // -1 and Score -1 shows an empty rank and "0".
        if (data.Rank > 0)
        {
            this.rank_.Text = StringUtil.LocalOrdinalNumString(data.Rank, "SystemMsg_Rank", string.Empty);
        }
        else
        {
            this.rank_.Text = string.Empty;
        }
        if (data.Score > 0)
        {
            this.count_.Text = StringUtil.ToSeparatorString(data.Score);
        }
        else
        {
            this.count_.Text = "0";
        }
        if (this.emblem_ == null)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(SceneResources.load<GameObject>("guildLevelEmblem"));
            gameObject.transform.parent = this.flag_;
            gameObject.transform.localPosition = Vector3.zero;
            gameObject.transform.localScale = Vector3.one;
            this.emblem_ = gameObject.GetComponent<GuildLevelEmblem>();
        }
        // Player rankings hide the flag. Other categories need a non-null GuildFlag, and an empty
        // one shows the "flag100_000" emblem at level 0.
        if (type == RankingStateMng.RankingCategory.User)
        {
            this.flag_.gameObject.SetActive(false);
            this.name_.gameObject.transform.localPosition = RankingListItem.playerNamePos;
            this.subTitleBg_.gameObject.transform.localPosition = RankingListItem.playerSubPos;
        }
        else if (data.GuildFlag.Length != 0)
        {
            this.flag_.gameObject.SetActive(true);
            this.emblem_.setup(data.GuildFlag, data.GuildLevel, true);
            this.name_.gameObject.transform.localPosition = RankingListItem.guildNamePos;
            this.subTitleBg_.gameObject.transform.localPosition = RankingListItem.guildSubPos;
        }
        else
        {
            this.flag_.gameObject.SetActive(true);
            this.emblem_.setup("flag100_000", 0, true);
            this.name_.gameObject.transform.localPosition = RankingListItem.guildNamePos;
            this.subTitleBg_.gameObject.transform.localPosition = RankingListItem.guildSubPos;
        }
        this.changeMode(type, data);
        this.callback_ = tapCallback;
        this.bg_.SetInputDelegate(new EZInputDelegate(this.ontap_bg));
        // Crown parts exist only on some prefabs. rankInType 0 and 1 both tint rankBgBase_ pastel
        // red, but only 0 shows the crown with rankInNo. Any other value, including -1 after
        // RankingListData.init, gives a white base and no crown.
        if (this.crownRoot_ != null)
        {
            switch (this.data_.rankInType)
            {
                case 0:
                    this.rankBgBase_.Color = ColorTmp.PastelRed_;
                    break;
                case 1:
                    this.rankBgBase_.Color = ColorTmp.PastelRed_;
                    break;
                default:
                    this.rankBgBase_.Color = Color.white;
                    break;
            }
            this.crownRoot_.SetActive(this.data_.rankInType == 0);
            this.crownNum_.Text = this.data_.rankInNo.ToString();
        }
    }

    /// <summary>
    /// GuildBattle and GuildBattleLast swap the subtitle for win and medal counts and use the point
    /// icon. Every other category shows the subtitle with the crown icon. The guild battle branch
    /// needs all four gvg fields assigned, since it uses them without checks.
    /// </summary>
    private void changeMode(RankingStateMng.RankingCategory type, RankingListData data)
    {
        if (type == RankingStateMng.RankingCategory.GuildBattle || type == RankingStateMng.RankingCategory.GuildBattleLast)
        {
            this.subTitleBg_.gameObject.SetActive(false);
            if (this.gvgSubParent_ != null)
            {
                this.gvgSubParent_.gameObject.SetActive(true);
            }
            this.gvgWinNumTitle_.Text = data.GvGWinNumTitle;
            this.gvgWinNum_.Text = data.GvGWinNum.ToString();
            this.gvgMedalNumTitle_.Text = data.GvGMedalNumTitle;
            this.gvgMedalNum_.Text = data.GvGMedalNum.ToString();
            this.trophyBg_.SetSize(RankingListItem.gvgRankingTrophyBgSize);
            this.trophyBg_.transform.localPosition = RankingListItem.gvgRankingTrophyBgPos;
            this.iconObject_.AnimName = "icon_point_001";
            this.iconObject_.transform.localPosition = RankingListItem.defaultTrophyPos;
            this.count_.transform.localPosition = RankingListItem.gvgTrophyCountPos;
        }
        else
        {
            this.subTitleBg_.gameObject.SetActive(true);
            if (this.gvgSubParent_ != null)
            {
                this.gvgSubParent_.gameObject.SetActive(false);
            }
            this.trophyBg_.SetSize(RankingListItem.defaultTrophyBgSize);
            this.trophyBg_.transform.localPosition = RankingListItem.defaultTrophyBgPos;
            this.iconObject_.AnimName = "icon_crown_001";
            this.iconObject_.transform.localPosition = RankingListItem.defaultTrophyPos;
            this.count_.transform.localPosition = RankingListItem.defaultTrophyCountPos;
        }
    }

    /// <summary>
    /// For rows with nothing to show. It hides the trophy, subtitle, rank and name, shows
    /// emptyString when emptyText_ exists, and keeps the flag only when guild is true. Clearing
    /// data_ and callback_ makes taps do nothing until setup runs again.
    /// </summary>
    public void setupEmpty(string emptyString, bool guild = false)
    {
        this.gameObject.SetActive(true);
        this.flag_.gameObject.SetActive(guild);
        this.trophyBg_.gameObject.SetActive(false);
        this.subTitleBg_.gameObject.SetActive(false);
        this.rankBg_.gameObject.SetActive(false);
        this.name_.gameObject.SetActive(false);
        this.rank_.Text = string.Empty;
        this.data_ = null;
        this.callback_ = null;
        if (this.emptyText_ != null)
        {
            this.emptyText_.gameObject.SetActive(true);
            this.emptyText_.Text = emptyString;
        }
        this.bg_.Color = new Color(1f, 0.8980392f, 0.6980392f);
    }

    /// <summary>
    /// Only TAP events reach the callback; other pointer events are ignored.
    /// </summary>
    private void ontap_bg(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && this.callback_ != null && this.data_ != null)
        {
            this.callback_(this, this.data_);
        }
    }
}
