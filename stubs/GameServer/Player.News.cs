// Stand-in for the game server: the player's "new" marks (the news group's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The ids not yet looked at, by the list the client names ("shop_new_item", "dragon_new_item"): a new player has
        // looked at none of the shop's rows (the buildings and items of each shopItem row).
        public readonly Dictionary<string, List<string>> newsIds = new Dictionary<string, List<string>> { { "shop_new_item", shopIds() } };

        static List<string> shopIds()
        {
            List<string> ids = new List<string>();
            foreach (object row in Tables.Rows("shopItem").Values)
            {
                foreach (string column in new[] { "buildingIds", "itemIds" })
                {
                    foreach (object id in (List<object>)((Dictionary<string, object>)row)[column])
                    {
                        if (!ids.Contains((string)id)) ids.Add((string)id);
                    }
                }
            }
            return ids;
        }
    }
}
