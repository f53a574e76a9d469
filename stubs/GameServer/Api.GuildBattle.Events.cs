// Stand-in for the game server: the guild battle ranking of the ranking screen's guild battle tab (the tournament's
// qualifying ranking: guild_tournament/get_guild_ranking_time, get_guild_ranking, get_guild_my_rank; the guild job's
// group, answered here for the ranking). This server's tournament takes its guilds in the order they were made
// (Guild.Tournament.cs), so its qualifying ranking is that order: the tournament held's guilds, each with the matches it
// won and the stars it took in it (its points). The qualifying period runs from the last tournament's start to this
// one's (the first's: its start), its count ends with it; while none is held: tournament 0 (RankingStateMng shows the
// ranking not open and asks for no rows).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        [Call("guild_tournament/get_guild_ranking_time")]
        Dictionary<string, object> guildTournamentGetGuildRankingTime(Player player, Dictionary<string, object> param)
        {
            GuildTournament t = tournament();
            if (t == null) return new Dictionary<string, object> { { "tournament_id", 0 } };
            GuildTournament last = tournaments_.Count > 1 ? tournaments_[tournaments_.Count - 2] : t;
            return new Dictionary<string, object> { { "tournament_id", t.id }, { "pre_start_at", last.startAt }, { "pre_end_at", t.startAt }, { "calc_end_at", t.startAt } };
        }

        // The tournament's guilds in their order, each as a ranking row.
        List<Dictionary<string, object>> tournamentRanking()
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            GuildTournament t = tournament();
            if (t == null) return rows;
            List<Guild> guilds = guildsInOrder().FindAll(g => System.Array.IndexOf(t.slots, g) >= 0);
            foreach (Guild g in guilds)
            {
                int stars = 0;
                foreach (TournamentMatch m in t.matches) if (m.battle.upper == g || m.battle.lower == g) stars += m.battle.Stars(g);
                rows.Add(new Dictionary<string, object>
                {
                    { "guild_id", g.id },
                    { "rank", rows.Count + 1 },
                    { "point", stars },
                    { "name", g.name },
                    { "members", g.MemberCount },
                    { "flag_id", g.flagId },
                    { "g_level", g.level },
                    { "win_count", t.matches.FindAll(m => m.winner == g).Count },
                    { "star", stars },
                });
            }
            return rows;
        }

        [Call("guild_tournament/get_guild_ranking")]
        Dictionary<string, object> guildTournamentGetGuildRanking(Player player, Dictionary<string, object> param)
        {
            List<Dictionary<string, object>> rows = tournamentRanking();
            Dictionary<string, object> rankers = new Dictionary<string, object>();
            int offset = param.ContainsKey("offset") ? number(param, "offset") : 0;
            int limit = param.ContainsKey("limit") ? number(param, "limit") : rows.Count;
            for (int i = offset; i >= 0 && i < rows.Count && i < offset + limit; i++) rankers[rankers.Count.ToString()] = rows[i];
            return new Dictionary<string, object> { { "entries", rows.Count }, { "rankers", rankers } };
        }

        // The player's guild's place (0: not in the ranking).
        [Call("guild_tournament/get_guild_my_rank")]
        Dictionary<string, object> guildTournamentGetGuildMyRank(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> row = tournamentRanking().Find(r => (int)r["guild_id"] == player.guildId && player.guildAuthority != Player.GuildApplicant);
            return new Dictionary<string, object> { { "myRank", new Dictionary<string, object> { { "index", row != null ? row["rank"] : 0 } } } };
        }
    }
}
