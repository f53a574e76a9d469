// Stand-in for the game server: the mini ranking's call of the quest select screen's PvP tab (mini_ranking/get_rank).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The player's part in the league held now (Api.Ranking.League.cs): its match, and the player's rank and
        // points, which the tab reads.
        [Call("mini_ranking/get_rank")]
        Dictionary<string, object> miniRankingGetRank(Player player, Dictionary<string, object> param)
        {
            int openId = leagueOpenId(now());
            return new Dictionary<string, object>
            {
                { "result", 0 }, { "match", leagueMatch(openId) }, { "join", 0 },
                { "rank_info", new Dictionary<string, object> { { "rank", leagueRank(openId, player) }, { "score", leagueScore(openId, player.userId) } } },
            };
        }
    }
}
