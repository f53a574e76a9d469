// Stand-in for the game server: the player's part in the guild battle and tournament, for each of the two (by the call
// group, "guild_battle" or "guild_tournament"): whether the player wishes to take part, the two decks the player
// fights with, and the monsters the player lends to the guild's members (supports).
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

        public readonly Dictionary<string, List<GuildSupport>> guildSupports = new Dictionary<string, List<GuildSupport>>
        {
            { "guild_battle", new List<GuildSupport>() },
            { "guild_tournament", new List<GuildSupport>() },
        };

        // The player wishes to take part (as the client takes it when it is not told: yes).
        public readonly Dictionary<string, bool> guildBattleJoin = new Dictionary<string, bool>
        {
            { "guild_battle", true },
            { "guild_tournament", true },
        };

        // The decks by number ("1", "2"): each as the client sent it ({"slot": {index: monster id}, ...}).
        public readonly Dictionary<string, Dictionary<string, object>> guildDecks = new Dictionary<string, Dictionary<string, object>>
        {
            { "guild_battle", new Dictionary<string, object>() },
            { "guild_tournament", new Dictionary<string, object>() },
        };
    }
}
