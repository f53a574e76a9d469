// Stand-in for the game server: the monsters other players lend to defend the town's friend and guild buildings
// (ReinforcementList, from the building's menu), kept in the player's defence monsters (Player.Monster.cs). A friend
// or a member of the player's guild lends its defence rental pick (ex_deck/set_rental_monsters' "1_2", the client's
// summonMonsterCache.RentalAssort.DefensePriority), which the friend list and the guild's member list show.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // A friend's monster (friend_id; -1: none) defends the friend building.
        [Call("friend/set_defense_monster")]
        Dictionary<string, object> friendSetDefenseMonster(Player player, Dictionary<string, object> param)
        {
            string id = Convert.ToString(param["friend_id"]);
            return setDefenseMonster(player, "friend", id, player.friends.Contains(id));
        }

        // A guild member's monster (member_id; -1: none) defends the guild building.
        [Call("guild/set_defense_monster")]
        Dictionary<string, object> guildSetDefenseMonster(Player player, Dictionary<string, object> param)
        {
            Player member = FindPlayer(Convert.ToString(param["member_id"]));
            bool inGuild = member != null && member != player && player.HasGuild && member.guildId == player.guildId && member.guildAuthority != Player.GuildApplicant;
            return setDefenseMonster(player, "guild", Convert.ToString(param["member_id"]), inGuild);
        }

        // The monster a player lends to defend others' towns: its defence rental pick, when it holds it; null: none.
        static Player.Monster defenceMonster(Player lender)
        {
            int lent;
            return lender.rentalMonsters.TryGetValue("1_2", out lent) && lender.monsters.ContainsKey(lent) ? lender.monsters[lent] : null;
        }

        // The lender's defence monster, as the friend list and the member list give it beside the lender's entry.
        static void addDefenceMonster(Dictionary<string, object> entry, Player lender)
        {
            Player.Monster lent = defenceMonster(lender);
            if (lent != null) entry["rental_monster"] = lent.Fields();
        }

        // The building's defender becomes the lender's monster with its whole stock, paid in mana at its rarity's
        // rental_cost (friend) row as the client prices it (nothing while the building's auto-charge service runs), or
        // none (-1). A lender who may not lend there (not a friend or member, lending nothing, lending to the other
        // building already) or a price beyond the mana held is refused (result -1). The reply gives the defender kept, at
        // its own strength (rate 1; the town's load reads a missing rate as 0).
        Dictionary<string, object> setDefenseMonster(Player player, string building, string lenderId, bool mayLend)
        {
            if (lenderId == "-1") player.defenseMonsters.Remove(building);
            else
            {
                Player lender = FindPlayer(lenderId);
                Player.Monster lent = lender != null && mayLend ? defenceMonster(lender) : null;
                Dictionary<string, object> other;
                if (player.defenseMonsters.TryGetValue(building == "friend" ? "guild" : "friend", out other) && Convert.ToString(other["user_id"]) == lenderId) lent = null;
                int cost = lent == null || player.AutochargeOn(building == "friend" ? Player.AutoFriendDefender : Player.AutoGuildDefender, now()) ? 0 : (int)Tables.Number("rental_cost", ((int)Tables.Number("monster", lent.monsterId, "rare")).ToString(), "friend");
                if (lent == null || !player.Pay("mana", cost)) return defenders(player, building, -1);
                player.defenseMonsters[building] = new Dictionary<string, object>
                {
                    { "user_id", int.Parse(lender.userId) }, { "monster_data", lent.Fields() }, { "remain_unit", lent.unit }, { "profile", lender.Entry() }, { "rate", 1 },
                };
            }
            return defenders(player, building, 0);
        }

        static Dictionary<string, object> defenders(Player player, string building, int result)
        {
            Dictionary<string, object> kept;
            if (!player.defenseMonsters.TryGetValue(building, out kept)) kept = new Dictionary<string, object> { { "user_id", -1 } };
            return new Dictionary<string, object> { { "result", result }, { "defense_monster", new Dictionary<string, object> { { building, kept } } } };
        }
    }
}
