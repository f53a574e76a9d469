// Stand-in for the game server: the guild battle ranking of the ranking screen's guild battle tab (the tournament's
// qualifying ranking, guild_tournament/get_guild_ranking_time; the guild job's group, answered here for the ranking).
// This server's tournament takes its guilds in the order they were made (Api.GuildBattle.cs), with no qualifying
// ranking, so none is held: tournament 0 (RankingStateMng shows the ranking not open and asks for no rows).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        [Call("guild_tournament/get_guild_ranking_time")]
        Dictionary<string, object> guildTournamentGetGuildRankingTime(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "tournament_id", 0 } };
        }
    }
}
