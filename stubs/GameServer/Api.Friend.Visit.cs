// Stand-in for the game server: a visit to another player's town (friend/visit; from the friend list, a profile's or a
// ranking's menu), answered from that player's town.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The town of the player visited (friend_id) as the view map loads it: its buildings, resources and profile (with
        // its friend count), whether it is the visitor's friend, and whether its layout may be copied (can_copy: a member
        // of the visitor's guild). A player this server does not keep is not found.
        [Call("friend/visit")]
        Dictionary<string, object> friendVisit(Player player, Dictionary<string, object> param)
        {
            Player visited = FindPlayer(Convert.ToString(param["friend_id"]));
            if (visited == null) return null;
            Dictionary<string, object> town = homeMapGetAll(visited, null);
            town["user_id"] = int.Parse(visited.userId);
            Dictionary<string, object> profile = profileOf(visited);
            profile["friends"] = visited.friends.Count;
            town["profile"] = profile;
            town["friend"] = player.friends.Contains(visited.userId) ? 1 : 0;
            town["can_copy"] = player.IsGuildMemberOf(visited) ? 1 : 0;
            return new Dictionary<string, object> { { "friend_data", town } };
        }
    }
}
