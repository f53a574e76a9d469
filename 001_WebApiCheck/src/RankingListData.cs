/// <summary>
/// Holds one ranking row's display data. It is filled either from a server response wrapped in a
/// HashAccessor or from the local player's UserStatus. Each set method covers one ranking kind:
/// player, own player, guild, own guild, mini or guild battle. They combine ids, rank and score
/// with display strings built from the message table. No setter clears the fields it leaves out, so
/// init is what resets an instance between uses. RankingListItem.setup reads these properties to
/// draw a row.
/// </summary>
public class RankingListData
{
    public string Name
    {
        get;
        private set;
    }

    public string SubName
    {
        get;
        private set;
    }

    public string SubTitle
    {
        get;
        private set;
    }

    public string GuildFlag
    {
        get;
        private set;
    }

    public int GuildLevel
    {
        get;
        private set;
    }

    public int Rank
    {
        get;
        private set;
    }

    public int Score
    {
        get;
        private set;
    }

    public int Id
    {
        get;
        private set;
    }

    public int GuildId
    {
        get;
        private set;
    }

    public int RentalMonsterId
    {
        get;
        private set;
    }

    public int rankInType
    {
        get;
        private set;
    }

    public int rankInNo
    {
        get;
        private set;
    }

    public string GvGWinNumTitle
    {
        get;
        private set;
    }

    public int GvGWinNum
    {
        get;
        private set;
    }

    public string GvGMedalNumTitle
    {
        get;
        private set;
    }

    public int GvGMedalNum
    {
        get;
        private set;
    }

    /// <summary>
    /// Resets every property. rankInType goes to -1 rather than 0 because RankingListItem.setup
    /// shows the crown for type 0, and setGuildBattleRankData only overwrites rankInType and
    /// rankInNo when the response carries them. A fresh instance holds rankInType 0 until this
    /// runs.
    /// </summary>
    public void init()
    {
        this.Name = null;
        this.SubName = null;
        this.SubTitle = null;
        this.GuildFlag = null;
        this.GuildLevel = 0;
        this.Rank = 0;
        this.Score = 0;
        this.Id = 0;
        this.GuildId = 0;
        this.RentalMonsterId = 0;
        this.GvGWinNumTitle = null;
        this.GvGWinNum = 0;
        this.GvGMedalNumTitle = null;
        this.GvGMedalNum = 0;
        this.rankInType = -1;
        this.rankInNo = 0;
    }

    /// <summary>
    /// Player row. Name is the user-name-and-level message filled with the response's level and
    /// then its name, and SubName is the guild name. RentalMonsterId and the GvG fields keep
    /// whatever they held before.
    /// </summary>
    public void setPlayerRankData(HashAccessor hashAccessor)
    {
        this.Id = hashAccessor.getInt("id");
        this.Rank = hashAccessor.getInt("rank");
        this.Score = hashAccessor.getInt("score");
        this.Name = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UserNameAndLevel"), new object[] { hashAccessor.getInt("level"), hashAccessor.getString("name") });
        this.SubName = hashAccessor.getString("g_name");
        this.SubTitle = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Btn_01_004");
        this.GuildFlag = hashAccessor.getString("g_flag");
        this.GuildLevel = hashAccessor.getInt("g_level");
        this.GuildId = hashAccessor.getInt("guild_id");
    }

    /// <summary>
    /// Own row in a player ranking. Identity, name, level and guild come from
    /// UserDataHolder.Own.Status, and only rank and score come from the response. int.Parse throws
    /// if UserId is not a decimal integer string.
    /// </summary>
    public void setOwnPlayerRankData(HashAccessor hashAccessor)
    {
        UserStatus status = UserDataHolder.Own.Status;
        this.Id = int.Parse(status.UserId);
        hashAccessor.getInt("id");
        this.Name = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UserNameAndLevel"), new object[] { status.Level, status.Name });
        this.SubName = status.GuildName;
        this.SubTitle = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Btn_01_004");
        this.GuildFlag = status.GuildFlagId;
        this.GuildLevel = status.GuildLevel;
        this.GuildId = status.GuildId;
        this.Rank = hashAccessor.getInt("rank");
        this.Score = hashAccessor.getInt("score");
    }

    /// <summary>
    /// Guild row. SubName shows the member count over the maxGuildMember define value, so 12
    /// members with a define of 30 fill the message's two slots with 12 and 30. The row id is the
    /// guild id, so GuildId copies Id.
    /// </summary>
    public void setGuildRankData(HashAccessor hashAccessor)
    {
        this.Id = hashAccessor.getInt("id");
        this.Rank = hashAccessor.getInt("rank");
        this.Score = hashAccessor.getInt("score");
        this.Name = hashAccessor.getString("g_name");
        this.SubName = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_ShopPossessionNumber"), new object[] { hashAccessor.getInt("members"), Singleton<DefinesTableAccessor>.Instance.getValue("maxGuildMember") });
        this.SubTitle = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Member");
        this.GuildFlag = hashAccessor.getString("g_flag");
        this.GuildLevel = hashAccessor.getInt("g_level");
        this.GuildId = this.Id;
    }

    public void setOwnGuildRankData(HashAccessor hashAccessor)
    {
        UserStatus status = UserDataHolder.Own.Status;
        // With a guild, only member count, rank and score come from the response, and everything
        // else comes from the local status.
        if (status.HasGuild)
        {
            this.Id = status.GuildId;
            this.Name = status.GuildName;
            this.SubName = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_ShopPossessionNumber"), new object[] { hashAccessor.getInt("members"), Singleton<DefinesTableAccessor>.Instance.getValue("maxGuildMember") });
            this.SubTitle = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Member");
            this.GuildFlag = status.GuildFlagId;
            this.GuildLevel = status.GuildLevel;
            this.Rank = hashAccessor.getInt("rank");
            this.Score = hashAccessor.getInt("score");
            this.GuildId = this.Id;
        }
        else
        {
            // Without a guild, dash strings fill name and member text. Rank and Score of -1 make
            // setup show an empty rank and a score of "0". GuildFlag is empty rather than null, so
            // setup picks its default-flag branch.
            this.Id = status.GuildId;
            this.Name = "------";
            this.SubName = "-----";
            this.SubTitle = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Member");
            this.GuildFlag = string.Empty;
            this.GuildLevel = 0;
            this.Rank = -1;
            this.Score = -1;
            this.GuildId = this.Id;
        }
    }

    /// <summary>
    /// Same as setPlayerRankData, plus RentalMonsterId from "rental_monster_id".
    /// </summary>
    public void setMiniRankData(HashAccessor hashAccessor)
    {
        this.Id = hashAccessor.getInt("id");
        this.Rank = hashAccessor.getInt("rank");
        this.Score = hashAccessor.getInt("score");
        this.Name = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UserNameAndLevel"), new object[] { hashAccessor.getInt("level"), hashAccessor.getString("name") });
        this.SubName = hashAccessor.getString("g_name");
        this.SubTitle = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Btn_01_004");
        this.GuildFlag = hashAccessor.getString("g_flag");
        this.GuildLevel = hashAccessor.getInt("g_level");
        this.GuildId = hashAccessor.getInt("guild_id");
        this.RentalMonsterId = hashAccessor.getInt("rental_monster_id");
    }

    /// <summary>
    /// Guild battle row. It reads different keys from the guild ranking ("guild_id", "point",
    /// "name", "flag_id"). It also fills the win and medal counts and their titles, which
    /// changeMode's guild battle layout shows.
    /// </summary>
    public void setGuildBattleRankData(HashAccessor hashAccessor)
    {
        this.Id = hashAccessor.getInt("guild_id");
        this.Rank = hashAccessor.getInt("rank");
        this.Score = hashAccessor.getInt("point");
        this.Name = hashAccessor.getString("name");
        this.SubName = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_ShopPossessionNumber"), new object[] { hashAccessor.getInt("members"), Singleton<DefinesTableAccessor>.Instance.getValue("maxGuildMember") });
        this.SubTitle = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Member");
        this.GuildFlag = hashAccessor.getString("flag_id");
        this.GuildLevel = hashAccessor.getInt("g_level", 1);
        this.GuildId = this.Id;
        // "main" and its "type" and "no" keys are each optional, and a missing one keeps its
        // previous value (-1 and 0 after init). In setup, type 0 shows the crown numbered by "no",
        // while type 1 only tints the rank background.
        if (hashAccessor.hasKey("main"))
        {
            HashAccessor hashAccessor2 = hashAccessor.getHashAccessor("main");
            if (hashAccessor2.hasKey("type"))
            {
                this.rankInType = hashAccessor2.getInt("type");
            }
            if (hashAccessor2.hasKey("no"))
            {
                this.rankInNo = hashAccessor2.getInt("no");
            }
        }
        this.GvGWinNumTitle = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_TournamentWinCount");
        this.GvGWinNum = hashAccessor.getInt("win_count");
        this.GvGMedalNumTitle = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_TournamentGetMedal");
        this.GvGMedalNum = hashAccessor.getInt("star");
    }
}
