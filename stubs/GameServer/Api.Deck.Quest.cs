// Stand-in for the game server: the helpers a battle may borrow a monster from (ex_deck/get_assistant_list).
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
                    { "cost", 0 },
                };
                foreach (string pick in new[] { "1_0", "1_1", "1_2" })
                {
                    int lent;
                    if (!other.rentalMonsters.TryGetValue(pick, out lent) || !other.monsters.ContainsKey(lent)) continue;
                    ((Dictionary<string, object>)all[(all.Count - 1).ToString()])["rental_monster"] = other.monsters[lent].Fields();
                    break;
                }
            }
            return new Dictionary<string, object> { { "all", all } };
        }
    }
}
