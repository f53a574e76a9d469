// Stand-in for the game server: the guild battle's and tournament's battle log and its rewards
// (guild_battle/get_battle_log, get_reward; guild_tournament/get_battle_log, get_reward).
// A guild battle ends when its result has been shown (the guild_battle_time row's result_seconds after its end): each
// guild keeps it as a log row (the stars each side took, the enemy as it was, the members it entered) and is free to
// enter again; the battle stays kept with its sides and attacks, which the row's detail opens. The tournament's log rows are the ended matches of the player's guild, as the bracket holds them, of the
// last tournament with one (the client takes the list's one tournament id for each row's reward). Each
// member entered in a battle (or who fought the tournament's match, kept when it was decided) takes its reward once,
// into the present box: the winning side's gold (item03_0000101) 1000, the other's 500 (choices).
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        const string battleRewardItem_g = "item03_0000101";
        const int battleRewardWin_g = 1000;
        const int battleRewardOther_g = 500;
        // GuildBattleLog: a row's reward to take (0), none for the player (1), else the time it was taken.
        const int battleLogRewardNone_g = 1;

        // A guild's ended battle as its log shows it.
        class GuildBattleLogRow
        {
            public int battleId;
            public Guild own;
            public string enemyName;
            public string enemyFlagId;
            public int enemyLevel;
            public int stars;
            public int enemyStars;
            public long endAt;
            public readonly List<string> memberIds = new List<string>();
            // The members who took the reward, with the time.
            public readonly Dictionary<string, long> rewarded = new Dictionary<string, long>();
        }

        readonly List<GuildBattleLogRow> guildBattleLogs_ = new List<GuildBattleLogRow>();
        // The tournament's rewards taken, by round and member ("round:user").
        readonly Dictionary<string, long> tournamentRewards_ = new Dictionary<string, long>();

        static long resultSeconds(string kind)
        {
            return (long)Tables.Number("guild_battle_time", kind, "result_seconds");
        }

        // The guild's battle, once its result has been shown: kept in both guilds' logs, the guilds free to enter again.
        void endGuildBattle(Guild guild)
        {
            GuildBattle battle = guild == null ? null : guild.battle;
            if (battle == null || now() < battle.endAt + resultSeconds("guild_battle")) return;
            foreach (Guild g in new[] { battle.upper, battle.lower })
            {
                Guild enemy = g == battle.upper ? battle.lower : battle.upper;
                GuildBattleLogRow row = new GuildBattleLogRow
                {
                    battleId = battle.id, own = g, enemyName = enemy.name, enemyFlagId = enemy.flagId, enemyLevel = enemy.level,
                    stars = battle.Stars(g), enemyStars = battle.Stars(enemy), endAt = battle.endAt,
                };
                foreach (Player m in g.battleMembers) row.memberIds.Add(m.userId);
                guildBattleLogs_.Add(row);
            }
            int upperStars = battle.Stars(battle.upper), lowerStars = battle.Stars(battle.lower);
            if (upperStars != lowerStars) bankGuildLoot((upperStars > lowerStars ? battle.upper : battle.lower).battleMembers);
            battle.KeepSides();
            foreach (Guild g in new[] { battle.upper, battle.lower })
            {
                if (g.battle != battle) continue;
                g.battle = null;
                g.battleEntered = false;
                g.battleMembers.Clear();
            }
        }

        // The reward of a battle won or not, as the reward window reads it: the member's items and the guild's (none).
        static Dictionary<string, object> battleRewardList()
        {
            Dictionary<string, object> item = new Dictionary<string, object> { { "item_id", battleRewardItem_g }, { "is_new", 0 }, { "crystal_id", 0 } };
            return new Dictionary<string, object> { { "user", new Dictionary<string, object> { { "0", item } } }, { "guild", new Dictionary<string, object>() } };
        }

        static Dictionary<string, object> logRow(int battleId, Guild own, string enemyName, string enemyFlagId, int enemyLevel, int stars, int enemyStars, long endAt, int memberCount, long rewardAt)
        {
            return new Dictionary<string, object>
            {
                { "battle_id", battleId },
                { "total_star", stars },
                { "target_total_star", enemyStars },
                { "end_at", endAt },
                { "target_guild_name", enemyName },
                { "member_count", memberCount },
                { "target_level", enemyLevel },
                { "target_flag_id", enemyFlagId },
                { "flag_id", own.flagId },
                { "reward_at", rewardAt },
                { "reward_list", battleRewardList() },
                { "is_view_datail", false },
            };
        }

        static Dictionary<string, object> rowsList(List<Dictionary<string, object>> rows)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (Dictionary<string, object> row in rows) list[list.Count.ToString()] = row;
            return list;
        }

        // The player's guild's ended battles, the latest first (none: no list, the client shows there is none).
        [Call("guild_battle/get_battle_log")]
        Dictionary<string, object> guildBattleGetBattleLog(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            endGuildBattle(guild);
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            foreach (GuildBattleLogRow r in guildBattleLogs_)
            {
                if (r.own != guild) continue;
                long taken;
                long rewardAt = !r.memberIds.Contains(player.userId) ? battleLogRewardNone_g : r.rewarded.TryGetValue(player.userId, out taken) ? taken : 0;
                Dictionary<string, object> row = logRow(r.battleId, guild, r.enemyName, r.enemyFlagId, r.enemyLevel, r.stars, r.enemyStars, r.endAt, r.memberIds.Count, rewardAt);
                // Its detail: the battle kept, whose top get_guild_battle_detail_info answers by its id.
                row["is_view_datail"] = guildBattles_.Exists(b => b.id == r.battleId);
                rows.Insert(0, row);
            }
            return rows.Count == 0 ? new Dictionary<string, object>() : new Dictionary<string, object> { { "battle_log_list", rowsList(rows) } };
        }

        // The reward of an ended battle (battle_id) of the player's guild, once to each member it entered.
        [Call("guild_battle/get_reward")]
        Dictionary<string, object> guildBattleGetReward(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            GuildBattleLogRow row = guildBattleLogs_.Find(r => r.battleId == number(param, "battle_id") && r.own == guild && guild != null);
            if (row == null || !row.memberIds.Contains(player.userId) || row.rewarded.ContainsKey(player.userId)) return guildResult(guildNotAllowed_g);
            row.rewarded[player.userId] = now();
            player.givePresent(battleRewardItem_g, row.stars > row.enemyStars ? battleRewardWin_g : battleRewardOther_g, "Guild battle reward");
            return new Dictionary<string, object> { { "result", resultSuccess_g }, { "reward_list", battleRewardList() } };
        }

        // The player's guild's decided matches (their round, whether it won), the latest first, of the last tournament
        // with one, under its id (the client asks each row's reward with the list's one id).
        [Call("guild_tournament/get_battle_log")]
        Dictionary<string, object> guildTournamentGetBattleLog(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            GuildTournament t = guild == null ? null : Tournaments().FindLast(x => x.matches.Exists(m => m.winner != null && (m.battle.upper == guild || m.battle.lower == guild)));
            if (t != null) foreach (TournamentMatch m in t.matches)
            {
                if ((m.battle.upper != guild && m.battle.lower != guild) || m.winner == null) continue;
                Guild enemy = m.battle.upper == guild ? m.battle.lower : m.battle.upper;
                long taken;
                long rewardAt = !m.fighters[guild].Contains(player) ? battleLogRewardNone_g : tournamentRewards_.TryGetValue(t.id + ":" + m.round + ":" + player.userId, out taken) ? taken : 0;
                Dictionary<string, object> row = logRow(m.number, guild, enemy.name, enemy.flagId, enemy.level, m.battle.Stars(guild), m.battle.Stars(enemy), m.battle.endAt, m.fighters[guild].Count, rewardAt);
                row["round"] = m.round;
                row["is_win"] = m.winner == guild;
                // Its detail: the match kept, whose top get_detail_info answers by the tournament's id, its round and number.
                row["is_view_datail"] = true;
                rows.Insert(0, row);
            }
            Dictionary<string, object> reply = new Dictionary<string, object> { { "tournament_id", t != null ? t.id : 0 } };
            if (rows.Count > 0) reply["battle_log_list"] = rowsList(rows);
            return reply;
        }

        // The reward of the player's guild's decided match of a round (tournament_id, round), once to each member who fought it.
        [Call("guild_tournament/get_reward")]
        Dictionary<string, object> guildTournamentGetReward(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            GuildTournament t = Tournaments().Find(x => x.id == number(param, "tournament_id"));
            TournamentMatch match = guild == null || t == null ? null : t.MatchOf(guild, number(param, "round"));
            string key = number(param, "tournament_id") + ":" + number(param, "round") + ":" + player.userId;
            if (match == null || match.winner == null || !match.fighters[guild].Contains(player) || tournamentRewards_.ContainsKey(key)) return guildResult(guildNotAllowed_g);
            tournamentRewards_[key] = now();
            player.givePresent(battleRewardItem_g, match.winner == guild ? battleRewardWin_g : battleRewardOther_g, "Guild tournament reward");
            return new Dictionary<string, object> { { "result", resultSuccess_g }, { "reward_list", battleRewardList() } };
        }
    }
}
