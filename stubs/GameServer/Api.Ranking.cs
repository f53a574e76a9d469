// Stand-in for the game server: the ranking group's calls.
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The mini ranking (league) held now and the player's part in it: this server holds none, so the reply has
        // no "match" (LeagueBattleCommonData reads that as not held).
        [Call("mini_ranking/get_detail_light")]
        Dictionary<string, object> miniRankingGetDetailLight(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object>();
        }
    }
}
