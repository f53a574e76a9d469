// Stand-in for the game server: the friend group's calls. A request goes from one player the server keeps to another
// (Player.Friend.cs); accepting it makes both friends. Lists give each other player's entry (Player.Entry) with its
// friend state (PlayerInfo.state_: 1 request sent, 2 request received, 3 friend).
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // FriendListRoot: a target this server does not keep (get_target_info); a request the target does not take (no
        // such player, the player itself, already a friend or requested); a request that is not there to accept.
        const int friendNoTarget_g = -1;
        const int friendRequestRefused_g = -2;
        const int friendNoRequest_g = -1;

        [Call("friend/get_friend_list")]
        Dictionary<string, object> friendGetFriendList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, string> friends = new Dictionary<string, string>();
            foreach (string id in player.friends) friends[id] = string.Empty;
            return new Dictionary<string, object> { { "friend_list", friendEntries(friends, 3) } };
        }

        [Call("friend/get_request_list")]
        Dictionary<string, object> friendGetRequestList(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object>
            {
                { "request_list", new Dictionary<string, object> { { "sent", friendEntries(player.friendRequestsSent, 1) }, { "inbox", friendEntries(player.friendRequestsReceived, 2) } } },
            };
        }

        // The entries of the players named (target_ids), by user id.
        [Call("friend/get_target_info")]
        Dictionary<string, object> friendGetTargetInfo(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> info = new Dictionary<string, object>();
            foreach (object id in (IList)param["target_ids"])
            {
                Player target = FindPlayer(Convert.ToString(id));
                if (target == null) return new Dictionary<string, object> { { "result", friendNoTarget_g } };
                info[target.userId] = target.Entry();
            }
            return new Dictionary<string, object> { { "target_info", info } };
        }

        // A request (friend_id, text) to another player.
        [Call("friend/send_request")]
        Dictionary<string, object> friendSendRequest(Player player, Dictionary<string, object> param)
        {
            Player target = FindPlayer(Convert.ToString(param["friend_id"]));
            if (target == null || target == player || player.friends.Contains(target.userId) || player.friendRequestsSent.ContainsKey(target.userId) || player.friendRequestsReceived.ContainsKey(target.userId))
            {
                return new Dictionary<string, object> { { "result", friendRequestRefused_g } };
            }
            string text = Convert.ToString(param["text"]);
            player.friendRequestsSent[target.userId] = text;
            target.friendRequestsReceived[player.userId] = text;
            return new Dictionary<string, object>();
        }

        // Accepts the request of friend_id: both are friends.
        [Call("friend/accept_request")]
        Dictionary<string, object> friendAcceptRequest(Player player, Dictionary<string, object> param)
        {
            Player from = FindPlayer(Convert.ToString(param["friend_id"]));
            if (from == null || !player.friendRequestsReceived.Remove(from.userId)) return new Dictionary<string, object> { { "result", friendNoRequest_g } };
            from.friendRequestsSent.Remove(player.userId);
            player.friends.Add(from.userId);
            from.friends.Add(player.userId);
            return new Dictionary<string, object>();
        }

        // Refuses the request of friend_id.
        [Call("friend/refuse_request")]
        Dictionary<string, object> friendRefuseRequest(Player player, Dictionary<string, object> param)
        {
            string id = Convert.ToString(param["friend_id"]);
            player.friendRequestsReceived.Remove(id);
            Player from = FindPlayer(id);
            if (from != null) from.friendRequestsSent.Remove(player.userId);
            return new Dictionary<string, object>();
        }

        // Takes back the request sent to friend_id.
        [Call("friend/cancel_request")]
        Dictionary<string, object> friendCancelRequest(Player player, Dictionary<string, object> param)
        {
            string id = Convert.ToString(param["friend_id"]);
            player.friendRequestsSent.Remove(id);
            Player to = FindPlayer(id);
            if (to != null) to.friendRequestsReceived.Remove(player.userId);
            return new Dictionary<string, object>();
        }

        // Ends the friendship with friend_id, for both.
        [Call("friend/break_off_friendship")]
        Dictionary<string, object> friendBreakOff(Player player, Dictionary<string, object> param)
        {
            string id = Convert.ToString(param["friend_id"]);
            player.friends.Remove(id);
            Player other = FindPlayer(id);
            if (other != null) other.friends.Remove(player.userId);
            return new Dictionary<string, object>();
        }

        // The other players' entries ({"0": {friend_id, entry, text, state}, ...}), as FriendScrollList reads them; a
        // friend's with the monster it lends to defend (Api.Town.Defense.cs).
        Dictionary<string, object> friendEntries(Dictionary<string, string> players, int state)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (KeyValuePair<string, string> p in players)
            {
                Player other = FindPlayer(p.Key);
                if (other == null) continue;
                Dictionary<string, object> entry = other.Entry();
                entry["friend_id"] = int.Parse(other.userId);
                entry["text"] = p.Value;
                entry["state"] = state;
                if (state == 3) addDefenceMonster(entry, other);
                list[list.Count.ToString()] = entry;
            }
            return list;
        }
    }
}
