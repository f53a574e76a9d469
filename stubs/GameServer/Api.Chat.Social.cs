// Stand-in for the game server: the chat calls of the social job. The global chat (on the host list's chat_api host,
// which is this server) is every player's: chat/get_global lists its newest statements, chat/send_global adds one,
// chat/translate gives a statement's text as it is (this server translates nothing: the plain answer). The guild chat
// is each guild's own (by guild id): chat/send adds a statement, chat/get_entries lists those after an index;
// chat/request_yell adds a yell request (a statement of type "yell" and its yell, which takes yellMaxBp_g yells, a
// choice), chat/donate_yell gives one (a battle point to the requester, Player.Raid.cs, and a message shown once). A
// replay is a statement a battle log's share (battle/pvp/share_replay) adds: chat/get_replays lists them,
// chat/get_replay plays one. Battle calls and friends' calls are posted by a co-op room's (Api.Coop.cs) or a raid's
// (Api.Raid.cs) calls to members.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The yells a request takes.
        const int yellMaxBp_g = 5;

        // A statement of a chat: its sender and text, when it was said; a yell request's yells (the givers); a shared
        // replay's battle log (0: none) and what its statement shows of the battle (options).
        class ChatEntry
        {
            public int id;
            public string userId;
            public string text;
            public long time;
            public List<string> yells;
            public int replayLogId;
            public Dictionary<string, object> options;
            public string type;	// a call's type ("coop", "coop_friend_call", "raidboss", "raid_friend_call"); a statement's follows its kind
            public Raid raid;	// a raid call's raid, whose escape time its options tell as it stands
        }

        // The global chat, and each guild's chat by guild id, oldest first.
        readonly List<ChatEntry> globalChat_ = new List<ChatEntry>();
        readonly Dictionary<int, List<ChatEntry>> guildChats_ = new Dictionary<int, List<ChatEntry>>();
        // The calls to battles: each guild's (its members' calls), and each player's from its friends, by user id.
        readonly Dictionary<int, List<ChatEntry>> guildBattleCalls_ = new Dictionary<int, List<ChatEntry>>();
        readonly Dictionary<string, List<ChatEntry>> coopFriendCalls_ = new Dictionary<string, List<ChatEntry>>();

        [Call("chat/get_global")]
        Dictionary<string, object> chatGetGlobal(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = chatNews(player);
            reply["entries"] = chatEntries(globalChat_, 0);
            return reply;
        }

        [Call("chat/send_global")]
        Dictionary<string, object> chatSendGlobal(Player player, Dictionary<string, object> param)
        {
            globalChat_.Add(new ChatEntry { id = globalChat_.Count + 1, userId = player.userId, text = Convert.ToString(param["text"]), time = now() });
            return chatNews(player);
        }

        // The statement id of the global chat, as it was said.
        [Call("chat/translate")]
        Dictionary<string, object> chatTranslate(Player player, Dictionary<string, object> param)
        {
            int id = Convert.ToInt32(param["id"]);
            ChatEntry entry = globalChat_.Find(e => e.id == id);
            return entry == null ? null : new Dictionary<string, object> { { "body", entry.text }, { "language", 1 } };
        }

        // A statement in the player's guild chat; the reply as chat/get_revisions, its last index the one the client
        // reads the statements after (from_index: ChatMain reads them again from there, the new one among them).
        [Call("chat/send")]
        Dictionary<string, object> chatSend(Player player, Dictionary<string, object> param)
        {
            if (player.HasGuild)
            {
                List<ChatEntry> chat = guildChat(player.guildId);
                chat.Add(new ChatEntry { id = chat.Count + 1, userId = player.userId, text = Convert.ToString(param["text"]), time = now() });
            }
            Dictionary<string, object> reply = chatRevisions(player);
            reply["last_entry_index"] = Convert.ToInt32(param["from_index"]);
            return reply;
        }

        // The guild chat's statements after from_index.
        [Call("chat/get_entries")]
        Dictionary<string, object> chatGetEntries(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = chatRevisions(player);
            reply["entries"] = player.HasGuild ? chatEntries(guildChat(player.guildId), Convert.ToInt32(param["from_index"])) : new Dictionary<string, object>();
            return reply;
        }

        // A yell request (text) in the player's guild chat; the reply as chat/send's.
        [Call("chat/request_yell")]
        Dictionary<string, object> chatRequestYell(Player player, Dictionary<string, object> param)
        {
            if (player.HasGuild)
            {
                List<ChatEntry> chat = guildChat(player.guildId);
                chat.Add(new ChatEntry { id = chat.Count + 1, userId = player.userId, text = Convert.ToString(param["text"]), time = now(), yells = new List<string>() });
                player.yellRequested++;
            }
            Dictionary<string, object> reply = chatRevisions(player);
            reply["last_entry_index"] = Convert.ToInt32(param["from_index"]);
            return reply;
        }

        // A yell to the request entry_index of the player's guild chat: once a player, while the request takes more. It
        // gives the requester a battle point (over the most too, as the request's max_bp counts them) and the message
        // ChatMsg_got_yell naming the giver.
        [Call("chat/donate_yell")]
        Dictionary<string, object> chatDonateYell(Player player, Dictionary<string, object> param)
        {
            int index = Convert.ToInt32(param["entry_index"]);
            ChatEntry request = player.HasGuild ? guildChat(player.guildId).Find(e => e.id == index && e.yells != null) : null;
            if (request != null && request.userId != player.userId && !request.yells.Contains(player.userId) && request.yells.Count < yellMaxBp_g)
            {
                request.yells.Add(player.userId);
                player.yellDonated++;
                Player requester = FindPlayer(request.userId);
                requester.battlePoints = requester.RecoveredBattlePoints() + 1;
                requester.instantMessages.Add(new Dictionary<string, object> { { "body", "ChatMsg_got_yell" }, { "options", new Dictionary<string, object> { { "0", player.name } } } });
            }
            return chatRevisions(player);
        }

        // The yell requests of the player's guild chat, by entry id, with their yells.
        [Call("chat/get_yells")]
        Dictionary<string, object> chatGetYells(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = chatRevisions(player);
            reply["yells"] = chatYells(player);
            return reply;
        }

        Dictionary<string, object> chatYells(Player player)
        {
            Dictionary<string, object> yells = new Dictionary<string, object>();
            if (!player.HasGuild) return yells;
            foreach (ChatEntry e in guildChat(player.guildId))
            {
                if (e.yells == null) continue;
                Dictionary<string, object> given = new Dictionary<string, object>();
                foreach (string giver in e.yells) given[given.Count.ToString()] = int.Parse(giver);
                yells[e.id.ToString()] = new Dictionary<string, object>
                {
                    { "viewer_id", int.Parse(e.userId) },
                    { "request_yell", new Dictionary<string, object> { { "viewer_id", int.Parse(e.userId) }, { "max_bp", yellMaxBp_g } } },
                    { "send_yell", given },
                };
            }
            return yells;
        }

        // The guild chat's yells, given and requests, which its yell revision follows.
        int guildChatYells(Player player)
        {
            int yells = 0;
            List<ChatEntry> chat;
            if (player.HasGuild && guildChats_.TryGetValue(player.guildId, out chat)) foreach (ChatEntry e in chat) if (e.yells != null) yells += 1 + e.yells.Count;
            return yells;
        }

        // The replay statements of the player's guild chat (their ids, which the chat lets play).
        [Call("chat/get_replays")]
        Dictionary<string, object> chatGetReplays(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = chatRevisions(player);
            reply["replays"] = chatReplays(player);
            return reply;
        }

        Dictionary<string, object> chatReplays(Player player)
        {
            Dictionary<string, object> replays = new Dictionary<string, object>();
            List<ChatEntry> chat;
            if (player.HasGuild && guildChats_.TryGetValue(player.guildId, out chat)) foreach (ChatEntry e in chat) if (e.replayLogId != 0) replays[replays.Count.ToString()] = e.id;
            return replays;
        }

        // A replay statement's battle, as the replay map loads it (under "replay").
        [Call("chat/get_replay")]
        Dictionary<string, object> chatGetReplay(Player player, Dictionary<string, object> param)
        {
            int index = Convert.ToInt32(param["entry_index"]);
            List<ChatEntry> chat;
            ChatEntry e = player.HasGuild && guildChats_.TryGetValue(player.guildId, out chat) ? chat.Find(c => c.id == index) : null;
            BattleLog log = e != null ? findLog(e.replayLogId) : null;
            if (log == null) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            return new Dictionary<string, object> { { "replay", replayOf(log) } };
        }

        // The guild's calls after from_index.
        [Call("chat/get_battle_calls")]
        Dictionary<string, object> chatGetBattleCalls(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = chatRevisions(player);
            reply["battle_calls"] = player.HasGuild ? chatEntries(guildBattleCalls(player.guildId), Convert.ToInt32(param["from_index"])) : new Dictionary<string, object>();
            return reply;
        }

        // The player's friends' co-op calls after from_index and raid calls after from_raid_index (one list, one count of
        // ids, as the client keeps both in one list).
        [Call("chat/get_coop_friend_calls")]
        Dictionary<string, object> chatGetCoopFriendCalls(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = chatRevisions(player);
            reply["coop_calls"] = friendCalls(player, Convert.ToInt32(param["from_index"]), false);
            reply["raid_calls"] = friendCalls(player, param.ContainsKey("from_raid_index") ? Convert.ToInt32(param["from_raid_index"]) : 0, true);
            return reply;
        }

        Dictionary<string, object> friendCalls(Player player, int from, bool raid)
        {
            Dictionary<string, object> calls = chatEntries(coopFriendCalls(player.userId), from);
            foreach (string id in new List<string>(calls.Keys))
            {
                if (((string)((Dictionary<string, object>)calls[id])["type"] == raidFriendCall_g) != raid) calls.Remove(id);
            }
            return calls;
        }

        List<ChatEntry> guildBattleCalls(int guildId)
        {
            List<ChatEntry> calls;
            if (!guildBattleCalls_.TryGetValue(guildId, out calls)) guildBattleCalls_[guildId] = calls = new List<ChatEntry>();
            return calls;
        }

        List<ChatEntry> coopFriendCalls(string userId)
        {
            List<ChatEntry> calls;
            if (!coopFriendCalls_.TryGetValue(userId, out calls)) coopFriendCalls_[userId] = calls = new List<ChatEntry>();
            return calls;
        }

        // The emergency alert held: the emergency_alert table's row, from the server's start for its time_sec, then none.
        public long EmergencyAlertStart = now();

        // The alert held now, with the fields the client reads (message_id, target_time_at: its end, text), or null.
        Dictionary<string, object> emergencyAlert()
        {
            foreach (object row in Tables.Rows("emergency_alert").Values)
            {
                Dictionary<string, object> r = (Dictionary<string, object>)row;
                long end = EmergencyAlertStart + System.Convert.ToInt64(r["time_sec"]);
                if (now() < end) return new Dictionary<string, object> { { "message_id", r["message_id"] }, { "target_time_at", end }, { "text", r["text"] } };
            }
            return null;
        }

        // Whether an emergency alert is held, and the alert.
        [Call("chat/get_emergency_alert")]
        Dictionary<string, object> chatGetEmergencyAlert(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> alert = emergencyAlert();
            Dictionary<string, object> reply = new Dictionary<string, object> { { "has_ea", alert != null } };
            if (alert != null) reply["alert"] = alert;
            return reply;
        }

        List<ChatEntry> guildChat(int guildId)
        {
            List<ChatEntry> chat;
            if (!guildChats_.TryGetValue(guildId, out chat)) guildChats_[guildId] = chat = new List<ChatEntry>();
            return chat;
        }

        // The guild chat's newest statement (0: none), which its revisions and last index follow.
        int guildChatLast(Player player)
        {
            List<ChatEntry> chat;
            return player.HasGuild && guildChats_.TryGetValue(player.guildId, out chat) ? chat.Count : 0;
        }

        // What every chat reply tells besides its part: the messages waiting to be shown once, whether an emergency alert is
        // held.
        Dictionary<string, object> chatNews(Player player)
        {
            return new Dictionary<string, object> { { "im_count", player.instantMessages.Count }, { "has_ea", emergencyAlert() != null } };
        }

        // The newest statements after from (at most the chat settings' limitEntry), by id, with their sender's entry as
        // ChatStatement reads it.
        Dictionary<string, object> chatEntries(List<ChatEntry> chat, int from)
        {
            Dictionary<string, object> entries = new Dictionary<string, object>();
            int limit = (int)Tables.Number("chat_settings", "limitEntry", "value");
            for (int i = Math.Max(from, chat.Count - limit); i < chat.Count; i++)
            {
                ChatEntry e = chat[i];
                Player sender = FindPlayer(e.userId);
                Dictionary<string, object> entry = new Dictionary<string, object>
                {
                    { "type", e.type ?? (e.yells != null ? "yell" : e.replayLogId != 0 ? "replay" : "text") },
                    { "time", e.time },
                    { "body", e.text },
                    { "viewer_id", int.Parse(e.userId) },
                    { "name", sender.name },
                    { "guild_id", sender.guildId },
                    { "guild_name", sender.guildName },
                    { "authority", sender.guildAuthority },
                    { "battle_score", sender.battleScore },
                };
                if (e.raid != null) lock (e.raid) e.options["escape_at"] = e.raid.endAt;
                if (e.options != null) entry["options"] = e.options;
                entries[e.id.ToString()] = entry;
            }
            return entries;
        }
    }
}
