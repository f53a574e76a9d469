// Stand-in for the game server: watching a member's attack live (guild_battle/get_battle_live_view,
// guild_tournament/get_battle_live_view). While an attack runs (started, not finished), the battle shows its defender
// with the attack's room (GuildBattle's member entry: "room_id", "room_attacker_id"), which the watcher joins on the
// realtime server; the view is the defender's town as the attack found it and the attacker as it fights.
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // A live view refused (GuildBattleTopShip shows its own message for any code but -44).
        const int liveViewRefused_g = -1;

        // The running attack of the attacker on the defender in the battle, for a member of either guild.
        static Dictionary<string, object> liveView(GuildBattle battle, Guild guild, Dictionary<string, object> param)
        {
            GuildAttack attack = battle == null || (battle.upper != guild && battle.lower != guild) ? null
                : battle.attacks.Find(a => !a.finished && a.attacker.userId == number(param, "attacker_id").ToString() && a.defender.userId == number(param, "defence_id").ToString());
            if (attack == null) return guildResult(liveViewRefused_g);
            return liveView(attack.defender, attack.defenseData, attack.offenseData);
        }

        // The live view of an attack (this one's or a PvP battle's, Api.Battle.Pvp.Live.cs): the defender's town as the
        // attack found it, and the attacker's side (Api.Battle.Units.cs).
        static Dictionary<string, object> liveView(Player defender, Dictionary<string, object> defenseData, Dictionary<string, object> offenseData)
        {
            return new Dictionary<string, object>
            {
                { "result", resultSuccess_g },
                { "user_id", int.Parse(defender.userId) },
                { "profile", profileOf(defender) },
                { "defense_data", defenseData },
                { "offense_data", offenseData },
                { "crownReward", new Dictionary<string, object>() },
                { "bonus", 0 },
            };
        }

        [Call("guild_battle/get_battle_live_view")]
        Dictionary<string, object> guildBattleGetBattleLiveView(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            return liveView(guild == null ? null : guild.battle, guild, param);
        }

        // The player's guild's match of the tournament, as the bracket holds it.
        [Call("guild_tournament/get_battle_live_view")]
        Dictionary<string, object> guildTournamentGetBattleLiveView(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            GuildTournament t = tournament();
            TournamentMatch match = guild == null || t == null ? null : t.MatchOf(guild, t.latestRound);
            return liveView(match != null ? match.battle : null, guild, param);
        }
    }
}
