// Stand-in for the game server: tour/get_state, the state of the player's two tours (the resource tour "daily" and the
// story tour "chara"), which the monster cache reads for the monsters away on them. The other tour calls are the
// events group's part.
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // A player who has sent no monster on a tour: both tours to choose (end_time 0), their decks empty.
        [Call("tour/get_state")]
        Dictionary<string, object> tourGetState(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object>
            {
                { "daily", new Dictionary<string, object> { { "end_time", 0L }, { "monsters", new Dictionary<string, object>() } } },
                { "chara", new Dictionary<string, object> { { "end_time", 0L }, { "monsters", new Dictionary<string, object>() } } },
            };
        }
    }
}
