// Stand-in for the game server: the player's part in the guild battle and tournament: the monsters the player lends
// to the guild's members (supports), for each of the two.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // A monster the player lends: to a member's deck (type 1) or to the guild's defence (type 3, the player as viewer).
        public class GuildSupport
        {
            public int type;
            public int viewerId;
            public int monsterId;
        }

        // The supports the player gives, by the call group ("guild_battle", "guild_tournament").
        public readonly Dictionary<string, List<GuildSupport>> guildSupports = new Dictionary<string, List<GuildSupport>>
        {
            { "guild_battle", new List<GuildSupport>() },
            { "guild_tournament", new List<GuildSupport>() },
        };
    }
}
