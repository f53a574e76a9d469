// Stand-in for the game server: the helpers a battle may borrow a monster from (ex_deck/get_assistant_list).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The other players this server keeps, as strangers (RentalUserInfo.Relationship.Ramdam) lending for nothing.
        // The monster a player lends is the ex_deck group's state, which this server does not keep yet: the client
        // lists no helper without one.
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
            }
            return new Dictionary<string, object> { { "all", all } };
        }
    }
}
