// Stand-in for the game server: the chat group's calls. The chat is the guild's: a player in no guild is told so
// (and still reads the revisions and the messages shown once, as ChatMain does); the calls after chat/create_session
// name the caller by the chat session alone (chat_session_id).
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // ChatMain's result for a player in no guild.
        const int chatNotJoinGuild_g = -11;

        // Each chat session's user id by the chat session id.
        readonly Dictionary<string, string> chatSessions_ = new Dictionary<string, string>();

        [Call("chat/create_session")]
        Dictionary<string, object> chatCreateSession(Player player, Dictionary<string, object> param)
        {
            return newChatSession(player);
        }

        // A new chat session in place of the caller's.
        [Call("chat/rotate_session")]
        Dictionary<string, object> chatRotateSession(Player player, Dictionary<string, object> param)
        {
            chatSessions_.Remove((string)param["chat_session_id"]);
            return newChatSession(player);
        }

        // Every part of the guild chat: its statements, replays, yells and battle calls (Api.Chat.Social.cs), the player's
        // yells and friends' calls.
        [Call("chat/get_all")]
        Dictionary<string, object> chatGetAll(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = chatRevisions(player);
            reply["replays"] = chatReplays(player);
            reply["battle_calls"] = player.HasGuild ? chatEntries(guildBattleCalls(player.guildId), 0) : new Dictionary<string, object>();
            reply["coop_calls"] = friendCalls(player, 0, false);
            reply["raid_calls"] = friendCalls(player, 0, true);
            reply["entries"] = player.HasGuild ? chatEntries(guildChat(player.guildId), 0) : new Dictionary<string, object>();
            reply["yells"] = chatYells(player);
            reply["user_yells_info"] = new Dictionary<string, object> { { "yell_donated", player.yellDonated }, { "yell_requested", player.yellRequested } };
            return reply;
        }

        // The revisions of the guild chat's parts and how many messages wait to be shown once.
        [Call("chat/get_revisions")]
        Dictionary<string, object> chatGetRevisions(Player player, Dictionary<string, object> param)
        {
            return chatRevisions(player);
        }

        // The messages shown once; they are then delivered.
        [Call("chat/get_instant_message")]
        Dictionary<string, object> chatGetInstantMessage(Player player, Dictionary<string, object> param)
        {
            List<object> ims = new List<object>(player.instantMessages);
            player.instantMessages.Clear();
            return new Dictionary<string, object> { { "ims", ims }, { "im_count", player.instantMessages.Count } };
        }

        Dictionary<string, object> newChatSession(Player player)
        {
            string id = Guid.NewGuid().ToString("N");
            chatSessions_[id] = player.userId;
            return new Dictionary<string, object> { { "chat_session_id", id } };
        }

        // The revisions of the guild chat's parts and of the friends' calls (the statements', replays' and calls' follow
        // their count).
        Dictionary<string, object> chatRevisions(Player player)
        {
            int last = guildChatLast(player);
            int calls = player.HasGuild ? guildBattleCalls(player.guildId).Count : 0;
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "revisions", new Dictionary<string, object> { { "entry", last }, { "yell", guildChatYells(player) }, { "replay", chatReplays(player).Count }, { "battle_call", calls }, { "coop_friend_call", coopFriendCalls(player.userId).Count }, { "raid_friend_call", coopFriendCalls(player.userId).Count } } },
                { "last_entry_index", last },
                { "last_battle_call_index", calls },
                { "im_count", player.instantMessages.Count },
                // Whether an emergency alert is held (Api.Chat.Social.cs).
                { "has_ea", emergencyAlert() != null },
            };
            if (!player.HasGuild) reply["result"] = chatNotJoinGuild_g;
            return reply;
        }
    }
}
