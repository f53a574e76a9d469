// Stand-in for the game server: the rankings of the players and guilds it keeps (the events job's ranking calls).
// Players rank by their battle score, guilds by the sum of their members' scores; the ranking's period is the
// current month (UTC), the masters-stage ranking's the month before. The server keeps no region, so a player's
// region ranking holds every player (guild) as the world one does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    partial class Api
    {
        // The league held now as its screen reads it (MiniRankingRoot): the match, the members ranked with the player's
        // own row, the player's attacks and defences (atk_def_log), and in End whether its reward waits (is_reward); in a
        // final round whether the player is of it (join); the league has no rule (its ready panel reads none).
        [Call("mini_ranking/get_detail")]
        Dictionary<string, object> miniRankingGetDetail(Player player, Dictionary<string, object> param)
        {
            int openId = leagueOpenId(now());
            return new Dictionary<string, object>
            {
                { "result", 0 }, { "match", leagueMatch(openId) }, { "join", leagueJoin(openId, player) }, { "group_id", 1 }, { "open_id", openId },
                { "deck_cost", 0 }, { "nest_grade", player.NestGrade }, { "detail", leagueDetail(openId, player) },
                { "atk_def_log", leagueLog(openId, player) }, { "rule", new Dictionary<string, object>() },
                { "is_reward", leagueEnded(openId) && leagueRank(openId, player) > 0 && !player.leagueRewards.Contains(openId) },
            };
        }

        // The ended periods of the league (the mini ranking's reward tab), each with the player's rank and its reward.
        [Call("mini_ranking/get_log")]
        Dictionary<string, object> miniRankingGetLog(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "log_list", leagueLogList(player) } };
        }

        [Call("ranking/player_score")]
        Dictionary<string, object> rankingPlayerScore(Player player, Dictionary<string, object> param)
        {
            return ranking(param, thisMonth(0), rankedPlayers(players_.Values), player.userId, playerRow);
        }

        [Call("ranking/player_score_local")]
        Dictionary<string, object> rankingPlayerScoreLocal(Player player, Dictionary<string, object> param)
        {
            return rankingPlayerScore(player, param);
        }

        // The last month's masters-stage players (the highest PvP class of the pvp_class table); no period when there
        // were none.
        [Call("ranking/masters")]
        Dictionary<string, object> rankingMasters(Player player, Dictionary<string, object> param)
        {
            int masters = Tables.Rows("pvp_class").Count - 1;
            List<Player> ranked = rankedPlayers(players_.Values.Where(p => p.lastMonthPvpClass >= 0 && p.lastMonthPvpClass == masters));
            return ranking(param, ranked.Count > 0 ? thisMonth(-1) : null, ranked, player.userId, playerRow);
        }

        [Call("ranking/guild_score")]
        Dictionary<string, object> rankingGuildScore(Player player, Dictionary<string, object> param)
        {
            string own = guildMember(player) ? player.guildId.ToString() : null;
            return ranking(param, thisMonth(0), rankedGuilds(), own, guildRow);
        }

        // A guild's members (an applicant is none yet).
        static bool guildMember(Player p)
        {
            return p.HasGuild && p.guildAuthority != Player.GuildApplicant;
        }

        // The guilds (each its members) ranked by their members' scores (ties by guild id).
        List<List<Player>> rankedGuilds()
        {
            return players_.Values.Where(guildMember).GroupBy(p => p.guildId).Select(g => g.ToList())
                .OrderByDescending(g => g.Sum(p => p.battleScore)).ThenBy(g => g[0].guildId).ToList();
        }

        [Call("ranking/guild_score_local")]
        Dictionary<string, object> rankingGuildScoreLocal(Player player, Dictionary<string, object> param)
        {
            return rankingGuildScore(player, param);
        }

        static List<Player> rankedPlayers(IEnumerable<Player> players)
        {
            return players.OrderByDescending(p => p.battleScore).ThenBy(p => p.userId).ToList();
        }

        // A ranking as RankingStateMng reads it: how many rank, the rows asked for ("offset", "limit") by their
        // place in the page, the caller's own row with its place ("index", 1 = first) and the period.
        static Dictionary<string, object> ranking<T>(Dictionary<string, object> param, Dictionary<string, object> span, List<T> ranked, string ownId, Func<T, int, Dictionary<string, object>> row)
        {
            int offset = Math.Max(0, Convert.ToInt32(param["offset"]));
            int limit = Convert.ToInt32(param["limit"]);
            Dictionary<string, object> rankers = new Dictionary<string, object>();
            for (int i = offset; i < ranked.Count && i < offset + limit; i++) rankers[(i - offset).ToString()] = row(ranked[i], i + 1);
            Dictionary<string, object> reply = new Dictionary<string, object> { { "entries", ranked.Count }, { "rankers", rankers } };
            int own = ranked.FindIndex(r => rowId(row(r, 0)) == ownId);
            if (own >= 0)
            {
                Dictionary<string, object> myRank = row(ranked[own], own + 1);
                myRank["index"] = own + 1;
                reply["myRank"] = myRank;
            }
            if (span != null) reply["span"] = span;
            return reply;
        }

        static string rowId(Dictionary<string, object> row)
        {
            return Convert.ToString(row["id"]);
        }

        // A player's row names its guild only when it is a member (an applicant is none yet).
        static Dictionary<string, object> playerRow(Player p, int rank)
        {
            bool member = p.guildAuthority != Player.GuildApplicant;
            return new Dictionary<string, object>
            {
                { "id", Convert.ToInt64(p.userId) }, { "rank", rank }, { "score", p.battleScore }, { "level", p.level }, { "name", p.name },
                { "guild_id", member ? p.guildId : 0 }, { "g_name", member ? p.guildName : string.Empty }, { "g_flag", member ? p.guildFlagId : string.Empty },
            };
        }

        static Dictionary<string, object> guildRow(List<Player> members, int rank)
        {
            return new Dictionary<string, object>
            {
                { "id", members[0].guildId }, { "rank", rank }, { "score", members.Sum(p => p.battleScore) }, { "g_name", members[0].guildName },
                { "g_flag", members[0].guildFlagId }, { "members", members.Count },
            };
        }

        // The month (UTC) this many months from the current one, as a ranking's period.
        static Dictionary<string, object> thisMonth(int months)
        {
            DateTime today = DateTimeOffset.FromUnixTimeSeconds(now()).UtcDateTime;
            DateTime start = new DateTime(today.Year, today.Month, 1, 0, 0, 0, DateTimeKind.Utc).AddMonths(months);
            return new Dictionary<string, object>
            {
                { "startDate", new DateTimeOffset(start).ToUnixTimeSeconds() },
                { "endDate", new DateTimeOffset(start.AddMonths(1)).ToUnixTimeSeconds() - 1 },
            };
        }
    }
}
