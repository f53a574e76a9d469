// Stand-in for the game server: the mini ranking's call of the quest select screen's PvP tab (mini_ranking/get_rank).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The player's part in the mini ranking (league) held now: this server holds none, so the match is in its
        // not-open state (LeagueBattleCommonData.HoldState.NoOpen, round 0), which the tab reads beside the rank.
        [Call("mini_ranking/get_rank")]
        Dictionary<string, object> miniRankingGetRank(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object>
            {
                { "match", new Dictionary<string, object> { { "state", 0 }, { "round", 0 } } },
            };
        }
    }
}
