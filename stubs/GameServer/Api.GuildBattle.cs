// Stand-in for the game server: the guild battle and tournament calls shared by both groups (guild_battle/,
// guild_tournament/): the monsters the guild's members lend each other (Player.GuildBattle.cs).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        const int supportDeck_g = 1;
        const int supportDefence_g = 3;

        // The supports the members of the player's guild give: {viewer: {type: {supporter, monster, viewer}}}.
        Dictionary<string, object> guildSupports(Player player, string group)
        {
            Dictionary<string, object> supports = new Dictionary<string, object>();
            Guild guild = memberGuild(player);
            if (guild == null) return new Dictionary<string, object> { { "supports", supports } };
            foreach (Player supporter in guild.members)
            {
                foreach (Player.GuildSupport s in supporter.guildSupports[group])
                {
                    string viewer = s.viewerId.ToString();
                    if (!supports.ContainsKey(viewer)) supports[viewer] = new Dictionary<string, object>();
                    ((Dictionary<string, object>)supports[viewer])[s.type.ToString()] = new Dictionary<string, object>
                    {
                        { "supporter_id", int.Parse(supporter.userId) },
                        { "supporter_monster_id", s.monsterId },
                        { "viewer_id", s.viewerId },
                    };
                }
            }
            return new Dictionary<string, object> { { "supports", supports } };
        }

        // The player lends a monster (support of this type to this viewer), in place of one given before.
        Dictionary<string, object> guildSetSupport(Player player, string group, int type, int viewerId, int monsterId)
        {
            if (memberGuild(player) == null) return guildResult(guildNotAllowed_g);
            List<Player.GuildSupport> supports = player.guildSupports[group];
            supports.RemoveAll(s => s.type == type && s.viewerId == viewerId);
            supports.Add(new Player.GuildSupport { type = type, viewerId = viewerId, monsterId = monsterId });
            return guildSupports(player, group);
        }

        // The player takes back a support of this type.
        Dictionary<string, object> guildUnsetSupport(Player player, string group, int type)
        {
            player.guildSupports[group].RemoveAll(s => s.type == type);
            return guildSupports(player, group);
        }

        [Call("guild_battle/get_guild_supports")]
        Dictionary<string, object> guildBattleGetGuildSupports(Player player, Dictionary<string, object> param)
        {
            return guildSupports(player, "guild_battle");
        }

        [Call("guild_tournament/get_guild_supports")]
        Dictionary<string, object> guildTournamentGetGuildSupports(Player player, Dictionary<string, object> param)
        {
            return guildSupports(player, "guild_tournament");
        }

        [Call("guild_battle/set_support_monsters")]
        Dictionary<string, object> guildBattleSetSupportMonsters(Player player, Dictionary<string, object> param)
        {
            return guildSetSupport(player, "guild_battle", supportDeck_g, number(param, "target_id"), number(param, "user_monster_id"));
        }

        [Call("guild_tournament/set_support_monsters")]
        Dictionary<string, object> guildTournamentSetSupportMonsters(Player player, Dictionary<string, object> param)
        {
            return guildSetSupport(player, "guild_tournament", supportDeck_g, number(param, "target_id"), number(param, "user_monster_id"));
        }

        [Call("guild_battle/set_support_my_monsters")]
        Dictionary<string, object> guildBattleSetSupportMyMonsters(Player player, Dictionary<string, object> param)
        {
            return guildSetSupport(player, "guild_battle", supportDefence_g, int.Parse(player.userId), number(param, "user_monster_id"));
        }

        [Call("guild_tournament/set_support_my_monsters")]
        Dictionary<string, object> guildTournamentSetSupportMyMonsters(Player player, Dictionary<string, object> param)
        {
            return guildSetSupport(player, "guild_tournament", supportDefence_g, int.Parse(player.userId), number(param, "user_monster_id"));
        }

        [Call("guild_battle/unset_support")]
        Dictionary<string, object> guildBattleUnsetSupport(Player player, Dictionary<string, object> param)
        {
            return guildUnsetSupport(player, "guild_battle", number(param, "support_id"));
        }

        [Call("guild_tournament/unset_support")]
        Dictionary<string, object> guildTournamentUnsetSupport(Player player, Dictionary<string, object> param)
        {
            return guildUnsetSupport(player, "guild_tournament", number(param, "support_id"));
        }
    }
}
