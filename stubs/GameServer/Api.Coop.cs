// Stand-in for the game server: the co-op quest calls (coop_quest/*). The co-op areas and stages are the rows of the
// quest tables (quest_4_list, and quest_<area>_list for an area's stages); a player makes a room for a stage, which
// others join by its room id or its five-digit entrant number (or find while it recruits), and the members fight the
// stage together in the room's realtime room, each with its co-op deck. A player is in one room at a time; the owner's
// leaving ends the room.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The client's co-op result codes (BattleCoopRoomSelectHud.errorSequence, BattleCoopLobbyHud.roomDataError).
        const int resultCoopNoRoom_g = 27001;
        const int resultCoopFull_g = 27002;
        const int resultCoopInRoom_g = 27012;
        // Members a room holds (the lobby's four member panels), and the pause before a search is tried again (seconds).
        const int coopRoomSize_g = 4;
        const int coopRetrySeconds_g = 2;
        // The slots of the co-op deck the client keeps (CoopDeckData, two).
        const int coopDeckSlots_g = 2;
        // The messages of a guild member's call and of a friend's (ChatItem_CoopObj: the friend's is the client's own).
        const string coopGuildCallBody_g = "ChatMsg_coop_called_body";
        const string coopFriendCallBody_g = "ChatMsg_coop_friend_called_body";

        readonly Dictionary<long, CoopRoom> coopRooms_ = new Dictionary<long, CoopRoom>();
        long nextCoopRoomId_ = 1;

        // The co-op areas, each with how far the player has got in it.
        [Call("coop_quest/area_list")]
        Dictionary<string, object> coopAreaList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> areas = new Dictionary<string, object>();
            foreach (string areaId in Tables.Rows("quest_4_list").Keys)
            {
                bool cleared = true;
                foreach (string stageId in Tables.Rows("quest_" + areaId + "_list").Keys) cleared &= player.coopClears.ContainsKey(stageId);
                areas[areaId] = new Dictionary<string, object> { { "stage_status", cleared ? 2 : 0 }, { "cleared", cleared }, { "is_new", false } };
            }
            return new Dictionary<string, object> { { "areas", areas } };
        }

        // A co-op area's stages, each with the player's best stars and clears.
        [Call("coop_quest/area_stage_list")]
        Dictionary<string, object> coopStageList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> stages = new Dictionary<string, object>();
            string areaId = Convert.ToString(param["area_id"]);
            foreach (string stageId in Tables.Rows("quest_" + areaId + "_list").Keys)
            {
                int stars, clears;
                player.coopStars.TryGetValue(stageId, out stars);
                player.coopClears.TryGetValue(stageId, out clears);
                stages[stageId] = new Dictionary<string, object>
                {
                    { "gold", stageNumber(areaId, stageId, "gold") },
                    { "mana", stageNumber(areaId, stageId, "mana") },
                    { "max_star", stars },
                    { "clear_count", clears },
                    { "is_new", false },
                };
            }
            return new Dictionary<string, object> { { "stages", stages } };
        }

        // A room for a stage, owned by the player (who may be in no other).
        [Call("coop_quest/create_room")]
        Dictionary<string, object> coopCreateRoom(Player player, Dictionary<string, object> param)
        {
            if (player.coopRoom != null) return new Dictionary<string, object> { { "result", resultCoopInRoom_g } };
            CoopRoom room = new CoopRoom { areaId = Convert.ToString(param["area_id"]), stageId = Convert.ToString(param["stage_id"]), ownerId = player.userId };
            lock (coopRooms_)
            {
                room.id = nextCoopRoomId_++;
                room.entrantNo = (room.id % 100000).ToString("D5");
                coopRooms_[room.id] = room;
            }
            room.members.Add(player.userId);
            player.coopRoom = room;
            return new Dictionary<string, object> { { "room_info", roomInfo(room) } };
        }

        // Joins a room by its id or its entrant number, while it has room.
        [Call("coop_quest/join_room")]
        Dictionary<string, object> coopJoinRoom(Player player, Dictionary<string, object> param)
        {
            CoopRoom room = null;
            lock (coopRooms_)
            {
                foreach (CoopRoom r in coopRooms_.Values)
                {
                    if (param.ContainsKey("room_id") ? r.id == Convert.ToInt64(param["room_id"]) : r.entrantNo == Convert.ToString(param["entrant_no"])) room = r;
                }
            }
            if (room == null) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            if (player.coopRoom == room) return new Dictionary<string, object> { { "room_info", roomInfo(room) } };
            if (player.coopRoom != null) return new Dictionary<string, object> { { "result", resultCoopInRoom_g } };
            if (coopRoomSize_g <= room.members.Count) return new Dictionary<string, object> { { "result", resultCoopFull_g } };
            room.members.Add(player.userId);
            player.coopRoom = room;
            return new Dictionary<string, object> { { "room_info", roomInfo(room) } };
        }

        // The room the player is in, with its members.
        [Call("coop_quest/get_joined_room")]
        Dictionary<string, object> coopJoinedRoom(Player player, Dictionary<string, object> param)
        {
            if (player.coopRoom == null) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            return new Dictionary<string, object> { { "room_info", roomInfo(player.coopRoom) } };
        }

        [Call("coop_quest/leave_room")]
        Dictionary<string, object> coopLeaveRoom(Player player, Dictionary<string, object> param)
        {
            CoopRoom room = player.coopRoom;
            if (room == null || room.id != Convert.ToInt64(param["room_id"])) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            leaveCoop(room, player);
            return new Dictionary<string, object>();
        }

        [Call("coop_quest/delete_room")]
        Dictionary<string, object> coopDeleteRoom(Player player, Dictionary<string, object> param)
        {
            CoopRoom room = player.coopRoom;
            if (room == null || room.id != Convert.ToInt64(param["room_id"]) || room.ownerId != player.userId) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            leaveCoop(room, player);
            return new Dictionary<string, object>();
        }

        // The owner puts a member out, or a member leaves by putting out itself.
        [Call("coop_quest/kick_room")]
        Dictionary<string, object> coopKickRoom(Player player, Dictionary<string, object> param)
        {
            CoopRoom room = player.coopRoom;
            Player kicked = FindPlayer(Convert.ToString(param["kick_viewer_id"]));
            if (room == null || room.id != Convert.ToInt64(param["room_id"]) || kicked == null || kicked.coopRoom != room) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            if (kicked != player && room.ownerId != player.userId) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            leaveCoop(room, kicked);
            return new Dictionary<string, object>();
        }

        // A member leaves; the owner's leaving ends the room for all.
        void leaveCoop(CoopRoom room, Player player)
        {
            room.members.Remove(player.userId);
            player.coopRoom = null;
            if (room.ownerId != player.userId) return;
            foreach (string member in room.members) FindPlayer(member).coopRoom = null;
            room.members.Clear();
            lock (coopRooms_) coopRooms_.Remove(room.id);
        }

        // The owner opens the room to others' search.
        [Call("coop_quest/recruit")]
        Dictionary<string, object> coopRecruit(Player player, Dictionary<string, object> param)
        {
            CoopRoom room = player.coopRoom;
            if (room == null || room.id != Convert.ToInt64(param["room_id"]) || room.ownerId != player.userId) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            room.recruiting = true;
            return new Dictionary<string, object>();
        }

        // A recruiting room of another player for the area (and stage, when one is named) with room for the player.
        [Call("coop_quest/get_recruit_room")]
        Dictionary<string, object> coopRecruitRoom(Player player, Dictionary<string, object> param)
        {
            string areaId = Convert.ToString(param["area_id"]);
            string stageId = Convert.ToString(param["stage_id"]);
            Dictionary<string, object> reply = new Dictionary<string, object> { { "retry_time", coopRetrySeconds_g } };
            lock (coopRooms_)
            {
                foreach (CoopRoom room in coopRooms_.Values)
                {
                    if (!room.recruiting || room.ownerId == player.userId || room.areaId != areaId || (stageId != string.Empty && room.stageId != stageId) || coopRoomSize_g <= room.members.Count) continue;
                    reply["room_info"] = new Dictionary<string, object> { { "entrant_no", room.entrantNo }, { "area_id", room.areaId }, { "stage_id", room.stageId } };
                    break;
                }
            }
            return reply;
        }

        // Calls the player's guild members to the player's room: a call in the guild chat's battle calls (a player in no
        // guild calls nobody).
        [Call("coop_quest/call_guild_member")]
        Dictionary<string, object> coopCallGuildMember(Player player, Dictionary<string, object> param)
        {
            CoopRoom room = player.coopRoom;
            if (room == null || room.id != Convert.ToInt64(param["room_id"])) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            if (player.HasGuild) coopCall(guildBattleCalls(player.guildId), player, room, "coop", coopGuildCallBody_g);
            return new Dictionary<string, object>();
        }

        // Calls the player's friends to the player's room: a call in each friend's friend calls.
        [Call("coop_quest/call_friend")]
        Dictionary<string, object> coopCallFriend(Player player, Dictionary<string, object> param)
        {
            CoopRoom room = player.coopRoom;
            if (room == null || room.id != Convert.ToInt64(param["room_id"])) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            foreach (string friend in player.friends) coopCall(coopFriendCalls(friend), player, room, "coop_friend_call", coopFriendCallBody_g);
            return new Dictionary<string, object>();
        }

        // A call to the room as the chat shows it (ChatItem_CoopObj): its message, the caller and, as its options, the caller,
        // the room's area and stage and the entrant number the called join by.
        void coopCall(List<ChatEntry> calls, Player player, CoopRoom room, string type, string body)
        {
            Dictionary<string, object> options = new Dictionary<string, object> { { "0", int.Parse(player.userId) }, { "1", room.areaId }, { "2", room.stageId }, { "5", room.entrantNo } };
            calls.Add(new ChatEntry { id = calls.Count + 1, userId = player.userId, text = body, time = now(), type = type, options = options });
        }

        // The co-op deck as deck/get_deck_all lists it ("co"): the deck by its number and the slots it has.
        Dictionary<string, object> coopDeckAll(Player player)
        {
            return new Dictionary<string, object>
            {
                { "decks", new Dictionary<string, object> { { "1", player.coopDeck.Fields("monsters") } } },
                { "size", coopDeckSlots_g },
            };
        }

        // The co-op deck's changes ({1: {"slot": {index: monster id}, "dragon_id", "skill_set_id"}}): a slot takes one of the
        // player's monsters or none (-1, 0). The reply holds the deck as kept.
        [Call("coop_quest/set_decks")]
        Dictionary<string, object> coopSetDecks(Player player, Dictionary<string, object> param)
        {
            System.Collections.IDictionary decks = param.ContainsKey("decks") ? param["decks"] as System.Collections.IDictionary : null;
            System.Collections.IDictionary deck = null;
            if (decks != null) foreach (System.Collections.DictionaryEntry e in decks) deck = Convert.ToInt32(e.Key) == 1 && decks.Count == 1 ? e.Value as System.Collections.IDictionary : null;
            if (deck == null) return refused();
            System.Collections.IDictionary slot = deck["slot"] as System.Collections.IDictionary;
            if (slot != null)
            {
                foreach (System.Collections.DictionaryEntry s in slot)
                {
                    int index = Convert.ToInt32(s.Key), id = Convert.ToInt32(s.Value);
                    if (index < 0 || index >= coopDeckSlots_g || (id > 0 && !player.monsters.ContainsKey(id))) return refused();
                }
                foreach (System.Collections.DictionaryEntry s in slot) player.coopDeck.slots[Convert.ToInt32(s.Key)] = Convert.ToInt32(s.Value);
            }
            if (deck.Contains("dragon_id")) player.coopDeck.dragonId = Convert.ToString(deck["dragon_id"]);
            if (deck.Contains("skill_set_id")) player.coopDeck.skillSetId = Convert.ToInt32(deck["skill_set_id"]);
            return new Dictionary<string, object> { { "decks", new Dictionary<string, object> { { "1", player.coopDeck.Fields("slot") } } } };
        }

        // A member's co-op deck monsters as the lobby and the battle read them, by slot.
        static Dictionary<string, object> coopDeckMonsters(Player member)
        {
            Dictionary<string, object> monsters = new Dictionary<string, object>();
            for (int i = 0; i < coopDeckSlots_g; i++)
            {
                Player.Monster m;
                if (!member.monsters.TryGetValue(member.coopDeck.slots[i], out m)) continue;
                monsters[i.ToString()] = new Dictionary<string, object>
                {
                    { "viewer_id", int.Parse(member.userId) }, { "user_monster_id", m.id }, { "monster_id", m.monsterId }, { "level", m.level }, { "unit", m.unit },
                };
            }
            return monsters;
        }

        // A member's co-op deck anima (none set: the one in use).
        static string coopDragonId(Player member)
        {
            return member.coopDeck.dragonId != string.Empty ? member.coopDeck.dragonId : member.nowDragonId;
        }

        // A member's co-op deck anima as the battle reads it: as dragon/get_list lists it, with the member's id.
        static Dictionary<string, object> coopDragon(Player member)
        {
            Dictionary<string, object> dragon = dragonFields(member, member.dragons[coopDragonId(member)]);
            dragon["viewer_id"] = int.Parse(member.userId);
            return dragon;
        }

        // A battle of the room the player is in: the members' co-op decks and animas (by member, in the room's order) that
        // the battle puts down.
        [Call("coop_quest/start")]
        Dictionary<string, object> coopStart(Player player, Dictionary<string, object> param)
        {
            CoopRoom room = player.coopRoom;
            if (room == null || room.id != Convert.ToInt64(param["room_id"])) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            Dictionary<string, object> decks = new Dictionary<string, object>();
            foreach (string userId in room.members)
            {
                Player member = FindPlayer(userId);
                decks[decks.Count.ToString()] = new Dictionary<string, object> { { "dragon", coopDragon(member) }, { "decks", coopDeckMonsters(member) } };
            }
            return new Dictionary<string, object> { { "result", 0 }, { "profile", player.Profile() }, { "members_decks", decks } };
        }

        // The player's end of the room's battle: the stage's best stars and clears are the player's, the resources gained
        // (within capacity) too; the player leaves the room, which ends once every member has finished.
        [Call("coop_quest/finish")]
        Dictionary<string, object> coopFinish(Player player, Dictionary<string, object> param)
        {
            CoopRoom room = player.coopRoom;
            if (room == null || room.id != Convert.ToInt64(param["room_id"])) return new Dictionary<string, object> { { "result", resultCoopNoRoom_g } };
            int stars = Convert.ToInt32(param["stars"]);
            int best, clears;
            player.coopStars.TryGetValue(room.stageId, out best);
            player.coopStars[room.stageId] = Math.Max(best, stars);
            player.coopClears.TryGetValue(room.stageId, out clears);
            if (stars > 0) player.coopClears[room.stageId] = clears + 1;
            if (stars > 0) player.Played(questCoop_g);
            System.Collections.IDictionary gained = param["resources"] as System.Collections.IDictionary;
            if (gained != null)
            {
                player.gold = Math.Min(player.GoldCapacity, player.gold + Convert.ToInt32(gained["gold"]));
                player.mana = Math.Min(player.ManaCapacity, player.mana + Convert.ToInt32(gained["mana"]));
                player.gran = Math.Min(player.GranCapacity, player.gran + Convert.ToInt32(gained["gran"]));
            }
            room.members.Remove(player.userId);
            player.coopRoom = null;
            if (room.members.Count == 0) lock (coopRooms_) coopRooms_.Remove(room.id);
            return battleResult(player);
        }

        // A room as the lobby reads it: its stage, owner, entrant number and members (their profile, their co-op deck's anima
        // (none set: the one they use) and monsters).
        Dictionary<string, object> roomInfo(CoopRoom room)
        {
            Dictionary<string, object> members = new Dictionary<string, object>();
            foreach (string userId in room.members)
            {
                Player member = FindPlayer(userId);
                members[members.Count.ToString()] = new Dictionary<string, object>
                {
                    { "profile", new Dictionary<string, object> { { "user_id", int.Parse(member.userId) }, { "name", member.name }, { "level", member.level } } },
                    { "dragon", new Dictionary<string, object> { { "dragon_id", coopDragonId(member) } } },
                    { "decks", coopDeckMonsters(member) },
                };
            }
            return new Dictionary<string, object>
            {
                { "room_id", room.id },
                { "area_id", room.areaId },
                { "stage_id", room.stageId },
                { "owner_id", int.Parse(room.ownerId) },
                { "entrant_no", room.entrantNo },
                { "gold", stageNumber(room.areaId, room.stageId, "gold") },
                { "mana", stageNumber(room.areaId, room.stageId, "mana") },
                { "gran", stageNumber(room.areaId, room.stageId, "gran") },
                { "members", members },
            };
        }

        // A co-op stage's resources (its quest_<area>_list row's column; 0 when the row names none).
        static int stageNumber(string areaId, string stageId, string column)
        {
            Dictionary<string, object> row = Tables.Row("quest_" + areaId + "_list", stageId);
            return row != null && row.ContainsKey(column) ? Convert.ToInt32(row[column]) : 0;
        }
    }
}
