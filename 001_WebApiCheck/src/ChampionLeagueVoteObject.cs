/*
 * Displays one row of the champion league vote list. init clears the texts and wires the vote
 * button and background tap to callbacks that read userData_ at the moment of input, so
 * setupVoteData must run before the row can be used. setupVoteData parses the user from the entry
 * and chooses a layout from the hold state and whether server time has passed the league start.
 * loadByHash then fills in the score and the win and loss record. voteUpdate re-styles the vote
 * button whenever the voted id changes.
 */
using System;
using UnityEngine;

public class ChampionLeagueVoteObject : MonoBehaviour
{
    /// <summary>
    /// Animation names indexed by rank minus one for ranks 1 to 3; the last entry is used for every
    /// rank above 3.
    /// </summary>
    private static readonly string[] crownName_ = new string[]{
        "first",
        "second",
        "third",
        "other"
    };

    [SerializeField]
    private SpriteText rankText_;
    [SerializeField]
    private PackedSprite crownIcon_;
    [SerializeField]
    private GameObject  userDataRoot_;
    [SerializeField]
    private TextMesh    nameLevelText_;
    [SerializeField]
    private UIButton    guild_;
    [SerializeField]
    private TextMesh    guildNameText_;
    [SerializeField]
    private UIButton    bg_;

    [SerializeField]
    private UIButton    point_;
    [SerializeField]
    private SpriteText  pointText_;

    [SerializeField]
    private UIButton    victoryOrDefeatLabel_;
    [SerializeField]
    private SpriteText  atkVictoryText_;
    [SerializeField]
    private SpriteText  defVictoryText_;

    [SerializeField]
    private UIButton voteButton_;
    [SerializeField]
    private SpriteText voteStateText_;
    [SerializeField]
    private SpriteText voteRateText_;
    [SerializeField]
    private SpriteText emptyMsgText_;

    /// <summary>
    /// Null until setupVoteData runs; the button and tap callbacks read it when they fire.
    /// </summary>
    private MiniRankingListItem.UserData    userData_   = null;

    //  -------------------------------------------------------
    /// <summary>順位を表示します</summary>
    /// <param name="rank">0で非表示。-1で圏外</param>
    private void setCrown(int rank, bool isOwn)
    {
        // Zero and negative ranks share one branch, so both 0 and -1 hide the crown and the rank
        // text. Rank 2 plays crownName_[1] with no number shown. Rank 7 plays the last animation,
        // shows "7", and uses white only for the player's own row.
        if (0 >= rank)
        {
            rankText_.Text = String.Empty;
            crownIcon_.Color = Color.clear;
        }
        else if (rank <= 3)
        {
            crownIcon_.PlayAnim(crownName_[rank-1]);
            crownIcon_.Color = Color.white;
            rankText_.Text = String.Empty;
        }
        else
        {
            crownIcon_.PlayAnim(crownName_[crownName_.Length-1]);
            if (isOwn)
            {
                crownIcon_.Color = Color.white;
            }
            else
            {
                crownIcon_.Color = (Color)ColorTmp.LightOrangeGray_;
            }
            rankText_.Text   = rank.ToString();
        }
    }

    /// <summary>
    /// A null user leaves the user data root untouched. The guild button is hidden when the guild
    /// id is negative or the guild name is null or empty. Without a crown, the root is shifted 70
    /// units left.
    /// </summary>
    private void setUserNameAndGuild(MiniRankingListItem.UserData userData, bool isOwn, bool showCrown)
    {
        if (userData == null)
        {
            return;
        }

        userDataRoot_.gameObject.SetActive(true);

        MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
        nameLevelText_.text = StringUtil.format(msgTbl.getMessage("SystemMsg_UserNameAndLevel"), userData.level_, userData.name_);

        if (userData.guildId_<0 || userData.guildName_==null || userData.guildName_.Length==0)
        {
            guild_.gameObject.SetActive(false);
        }
        else
        {
            guild_.gameObject.SetActive(true);
            if (!isOwn)
            {
                guild_.Color = (Color)ColorTmp.LightOrangeGray_;
            }
            else
            {
                guild_.Color = Color.white;
            }
            guildNameText_.text = userData.guildName_;
        }

        if (showCrown)
        {
            userDataRoot_.transform.localPosition = Vector3.zero;
        }
        else
        {
            userDataRoot_.transform.localPosition = Vector3.left * 70f;
        }
    }
    //  -------------------------------------------------------
    public void init(Action<int> toVoteCall, Action<ChampionLeagueVoteObject, MiniRankingListItem.UserData> tapAction)
    {
        // Clears every text so that rows whose data lacks a field show nothing instead of prefab
        // placeholder text.
        rankText_.Text = String.Empty;

        pointText_.Text = String.Empty;

        atkVictoryText_.Text = String.Empty;
        defVictoryText_.Text = String.Empty;

        voteStateText_.Text = String.Empty;
        voteRateText_.Text = String.Empty;

        emptyMsgText_.Text = String.Empty;

        MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
        // userData_ is read when the button is clicked, so the id sent is the one set by the
        // latest setupVoteData call.
        HudUtil.setButtonDelegate(voteButton_, string.Empty, () => { toVoteCall(userData_.userId_); });
        point_.Text = msgTbl.getMessage("MiniRankingMsg_TotalPoint");
        victoryOrDefeatLabel_.Text = msgTbl.getMessage("MiniRankingMsg_VoD");
        guild_.Text = msgTbl.getMessage("MiniRankingMsg_Guild");

        // Only tap events are forwarded; other pointer events on the background are ignored.
        bg_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
                             {
                                 if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
                                 {
                                     tapAction(this, userData_);
                                 }
                             }
        );
    }

    /// <summary>
    /// In the Ready state, the vote button is shown with no rank, and voteUpdate labels it. In
    /// other states the button is hidden. After the league start time, rank, crown, vote rate and
    /// the voted mark are shown. Before it, the row has no crown and the voted label goes into the
    /// rate text.
    /// </summary>
    public void setupVoteData(HashAccessor voteData, int votedId, LeagueBattleCommonData.HoldState state)
    {
        MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;

        userData_ = new MiniRankingListItem.UserData(voteData);

        LeagueBattleCommonData leagueCommon = Singleton<LeagueBattleCommonData>.Instance;
        long startAt = leagueCommon.StartAt;
        ClockTimer timer = ServiceLocator<ClockTimer>.Instance;
        long serverUnixTime = timer.ServerSec;

        if (state != LeagueBattleCommonData.HoldState.Ready)
        {
            // The comparison is strict, so at exactly StartAt the pre-start layout is still used.
            if (serverUnixTime > startAt)
            {
                setUserNameAndGuild(userData_, false, true);
                setCrown(userData_.rank_, false);
                voteRateText_.Text = string.Format(msgTbl.getMessage("MiniRankingMsg_Vote_Rate"), voteData.getString("per"));

                if (votedId == userData_.userId_)
                {
                    bg_.Color = (Color)ColorTmp.PaleOrange_;
                    voteStateText_.Text = msgTbl.getMessage("MiniRankingMsg_Voted_Btn");
                }
            }
            else
            {
                setUserNameAndGuild(userData_, false, false);
                setCrown(-1, false);

                if (votedId == userData_.userId_)
                {
                    bg_.Color = (Color)ColorTmp.PaleOrange_;
                    voteRateText_.Text = msgTbl.getMessage("MiniRankingMsg_Voted_Btn");
                }

                voteStateText_.Text = String.Empty;
            }

            voteButton_.gameObject.SetActive(false);
        }
        else
        {
            setUserNameAndGuild(userData_, false, false);
            setCrown(-1, false);

            voteButton_.gameObject.SetActive(true);
            voteUpdate(votedId);
        }

        // Runs in every state, after the layout has been chosen.
        loadByHash(voteData);
    }

    public void voteUpdate(int votedId)
    {
        MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;

        // After a vote for user 42, row 42 shows the voted label, disabled and orange. Every other
        // row is enabled and white and offers a re-vote; while the voted id is 0, all rows offer a
        // first vote instead.
        if (votedId == userData_.userId_)
        {
            voteButton_.Text = msgTbl.getMessage("MiniRankingMsg_Voted_Btn");
            HudUtil.setButtonControlState(voteButton_, false);
            bg_.Color = (Color)ColorTmp.PaleOrange_;
        }
        else
        {
            if (votedId == 0)
            {
                voteButton_.Text      = msgTbl.getMessage("MiniRankingMsg_Vote_Btn");
            }
            else
            {
                voteButton_.Text      = msgTbl.getMessage("MiniRankingMsg_Re_Vote_Btn");
            }

            HudUtil.setButtonControlState(voteButton_, true);
            bg_.Color = Color.white;
        }
    }

    //  ---------------------------------------------

    private void loadByHash(HashAccessor ha)
    {
        MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;

        //  点数
        int score = ha.getInt("score");
        // The score defaults to whatever getInt returns for a missing key and is shown with digit
        // separators.
        pointText_.Text = StringUtil.ToSeparatorString(score);

        //  戦績
        if (victoryOrDefeatLabel_ != null)
        {
            // All four counts must be present. Otherwise the whole record label is hidden, and the
            // attack and defence texts keep the empty values set in init.
            if (ha.hasKey("atk_count") && ha.hasKey("def_count") && ha.hasKey("v_atk_cnt") && ha.hasKey("v_def_cnt"))
            {
                atkVictoryText_.Text = StringUtil.format(msgTbl.getMessage("MiniRankingMsg_WinCount"), ha.getInt("atk_count"), ha.getInt("v_atk_cnt"));
                defVictoryText_.Text = StringUtil.format(msgTbl.getMessage("MiniRankingMsg_LoseCount"), ha.getInt("def_count"), ha.getInt("v_def_cnt"));
            }
            else
            {
                victoryOrDefeatLabel_.gameObject.SetActive(false);
            }
        }
    }
}
