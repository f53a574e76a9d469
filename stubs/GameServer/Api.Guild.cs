// Stand-in for the game server: the guild group's calls, answered from the player's membership (Player.Guild.cs).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // GuildBattleDataHolder.BattleState, which the client reads from the reply's "result".
        const int guildBattleNone_g = 0;
        const int guildBattleNotGuildMember_g = 1;

        // The state of the player's guild battle: none held (no tournament open), or not in a guild.
        [Call("guild_battle/get_state")]
        Dictionary<string, object> guildBattleGetState(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "result", player.HasGuild ? guildBattleNone_g : guildBattleNotGuildMember_g },
                { "isGt", 0 },
            };
            if (player.HasGuild) reply["guild_id"] = player.guildId;
            return reply;
        }
    }
}
