// Stand-in for the game server: the player's monsters (the monster group's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The monsters defending the town, by the building that holds them ("my": the monster maker, "friend",
        // "guild"), each with the fields the client reads (user_id, monster_data, remain_unit ...).
        public readonly Dictionary<string, Dictionary<string, object>> defenseMonsters = new Dictionary<string, Dictionary<string, object>>();
    }
}
