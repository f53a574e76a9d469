// Stand-in for the game server: the player's "new" marks (the news group's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The ids not yet looked at, by the list the client names ("shop_new_item", "dragon_new_item").
        public readonly Dictionary<string, List<string>> newsIds = new Dictionary<string, List<string>>();
    }
}
