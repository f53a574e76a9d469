// Stand-in for the game server: the helpers a battle may borrow a monster from (ex_deck/get_assistant_list) and the
// one chosen for the next battle (assistant/select_rental_monster).
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The other players this server keeps, as strangers (RentalUserInfo.Relationship.Ramdam) lending for nothing,
        // each with the first of its three picks lent (ex_deck/set_rental_monsters; a choice: which pick a borrower
        // sees is the server's): the client lists no helper without one.
        [Call("ex_deck/get_assistant_list")]
        Dictionary<string, object> exDeckGetAssistantList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> all = new Dictionary<string, object>();
            foreach (Player other in Players)
            {
                if (other == player) continue;
                all[all.Count.ToString()] = new Dictionary<string, object>
                {
                    { "user_id", int.Parse(other.userId) },
                    { "name", other.name },
                    { "level", other.level },
                    { "type", 5 },
                    { "cost", helperCost_g },
                };
                Player.Monster lent = lentMonster(other);
                if (lent != null) ((Dictionary<string, object>)all[(all.Count - 1).ToString()])["rental_monster"] = lent.Fields();
            }
            return new Dictionary<string, object> { { "all", all } };
        }

        // What a stranger's monster costs to borrow (mana): nothing.
        const int helperCost_g = 0;

        // The monster a player lends to others: the first of its three picks that it holds; null: none.
        static Player.Monster lentMonster(Player lender)
        {
            foreach (string pick in new[] { "1_0", "1_1", "1_2" })
            {
                int lent;
                if (lender.rentalMonsters.TryGetValue(pick, out lent) && lender.monsters.ContainsKey(lent)) return lender.monsters[lent];
            }
            return null;
        }

        // The helper chosen for the next battle (assistant_id: another player lending a monster, as the list gave it):
        // its cost paid in mana and the helper and its monster kept for that battle; the reply holds the money held.
        // A player who is no helper (none, the player itself, lending nothing) or a cost beyond the mana held is refused
        // (with the money held, which the client reads all the same).
        [Call("assistant/select_rental_monster")]
        Dictionary<string, object> assistantSelectRentalMonster(Player player, Dictionary<string, object> param)
        {
            Player helper = FindPlayer(Convert.ToString(param["assistant_id"]));
            Player.Monster lent = helper != null && helper != player ? lentMonster(helper) : null;
            if (lent == null || player.mana < helperCost_g) return new Dictionary<string, object> { { "result", -1 }, { "resources", player.Resources() } };
            player.mana -= helperCost_g;
            player.helperId = helper.userId;
            player.helperMonster = new Dictionary<string, object>
            {
                { "user_id", int.Parse(helper.userId) }, { "id", lent.id }, { "monster_id", lent.monsterId }, { "level", lent.level }, { "unit", lent.unit },
            };
            return new Dictionary<string, object> { { "result", 0 }, { "resources", player.Resources() } };
        }

        // The helper's monster a battle starts with, when its helper (helperKey's id) is the one chosen (its lend is told
        // to the helper at its next town entry); the choice is used up. Empty: none.
        Dictionary<string, object> takeHelper(Player player, Dictionary<string, object> param, string helperKey)
        {
            bool chosen = player.helperId != null && param.ContainsKey(helperKey) && Convert.ToString(param[helperKey]) == player.helperId;
            if (chosen && FindPlayer(player.helperId) != null) FindPlayer(player.helperId).ReportLent();
            Dictionary<string, object> monster = chosen ? player.helperMonster : new Dictionary<string, object>();
            player.helperId = null;
            player.helperMonster = null;
            return monster;
        }
    }
}
