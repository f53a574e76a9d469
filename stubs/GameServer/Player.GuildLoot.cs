// Stand-in for the game server: the guild loot banked in the player's guild building (the guild battle's part of the
// player's state): what is banked, and what of it the town has not been told yet (Api.GuildBattle.Loot.cs).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The money banked by its name ("gold", "mana", "gran").
        public readonly Dictionary<string, int> guildBank = new Dictionary<string, int>();
        // The money banked since the town last read the bank.
        public readonly Dictionary<string, int> guildBankNew = new Dictionary<string, int>();
    }
}
