// Stand-in for the game server: the user group's slot extensions bought with gems (the monster box and the friend
// slots), at the defines' prices and steps up to their limits, kept in the player's state (Player.cs,
// Player.Purchase.cs).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The monster box grows by the defines' MonstersBoxAdd for MonstersBoxCost gems, up to limitMonsters; the
        // reply's user holds the gems and the box's size (refused: as they are).
        [Call("user/extend_monsters")]
        Dictionary<string, object> userExtendMonsters(Player player, Dictionary<string, object> param)
        {
            int cost = (int)Tables.Number("defines", "MonstersBoxCost", "value");
            int add = (int)Tables.Number("defines", "MonstersBoxAdd", "value");
            int limit = (int)Tables.Number("defines", "limitMonsters", "value");
            bool allowed = cost <= player.gem && player.monsterCapacity < limit;
            if (allowed)
            {
                player.spendGems(cost);
                player.monsterCapacity = System.Math.Min(player.monsterCapacity + add, limit);
            }
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "user", new Dictionary<string, object> { { "gem", player.gem }, { "max_monsters", player.monsterCapacity } } },
            };
            if (!allowed) reply["result"] = shopFailed_g;
            return reply;
        }

        // The friend slots grow by the defines' FriendsBoxAdd for FriendsBoxCost gems, while fewer than limitFriends
        // were added; the reply's user holds the gems, the friend capacity and the slots added (refused: as they are).
        [Call("user/extend_friends")]
        Dictionary<string, object> userExtendFriends(Player player, Dictionary<string, object> param)
        {
            int cost = (int)Tables.Number("defines", "FriendsBoxCost", "value");
            int add = (int)Tables.Number("defines", "FriendsBoxAdd", "value");
            int limit = (int)Tables.Number("defines", "limitFriends", "value");
            bool allowed = cost <= player.gem && player.friendsExtended < limit;
            if (allowed)
            {
                player.spendGems(cost);
                player.friendsExtended += add;
            }
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "user", new Dictionary<string, object> { { "gem", player.gem }, { "max_friend_count", player.FriendCapacity }, { "friends_ext", player.friendsExtended } } },
            };
            if (!allowed) reply["result"] = shopFailed_g;
            return reply;
        }
    }
}
