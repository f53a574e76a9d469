// Stand-in for the game server: the raid boss calls (raidboss/*, global_raidboss/*). A player calls a raid boss of the
// raidboss_call table (boss and difficulty) for its gold; the raid lives until it is slain or its time is up, is kept
// once, by its id, for every player that takes part (Player.Raid.cs), and is fought in its room on the realtime
// server's stand-in, which takes the damage off its HP under a lock on the raid. Calling members invites other accounts
// to it (and calls them in the chat). The global raids are those of the global_raidboss table, open to every player from the server's start for
// their time; each player fights one in a local room of its own.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The client's raid result codes (BattleQuestRaidReadyHud.setupData).
        const int resultRaidEscaped_g = 26004;
        const int resultRaidEntryMax_g = 26020;
        const int resultRaidCallFailed_g = 1;
        // The battle start's refusal the client shows (PoliticMapBattle: a one-button window, then the own town).
        const int resultBattleStartRefused_g = 24101;
        const string globalRaidPresent_g = "INBOX_MSG_GlobalRaid";
        const string raidCallBody_g = "ChatMsg_raidboss_called";
        const string raidFriendCall_g = "raid_friend_call";

        readonly Dictionary<int, Raid> raids_ = new Dictionary<int, Raid>();
        int nextRaidId_ = 1;
        List<Raid> globalRaids_;

        // A new raid, kept by its new id.
        Raid keep(Raid raid)
        {
            lock (raids_)
            {
                raid.id = nextRaidId_++;
                raids_[raid.id] = raid;
            }
            return raid;
        }

        // The global raids, opened at the first call that reads them.
        List<Raid> globalRaids()
        {
            lock (raids_)
            {
                if (globalRaids_ != null) return globalRaids_;
                globalRaids_ = new List<Raid>();
            }
            foreach (KeyValuePair<string, object> row in Tables.Rows("global_raidboss"))
            {
                Dictionary<string, object> r = (Dictionary<string, object>)row.Value;
                Raid raid = new Raid
                {
                    isGlobal = true,
                    ownerId = "0",
                    ownerName = string.Empty,
                    bossId = Convert.ToInt32(r["boss_id"]),
                    paramId = (string)r["param_id"],
                    name = string.Empty,
                    level = Convert.ToInt32(r["diff"]),
                    useBp = Convert.ToInt32(r["use_bp"]),
                    maxHp = Convert.ToInt64(r["maxhp"]),
                    startAt = now(),
                };
                raid.hp = raid.maxHp;
                raid.endAt = raid.startAt + Convert.ToInt64(r["time_sec"]);
                foreach (object damage in (List<object>)r["rank_damage"]) raid.rankDamages.Add(Convert.ToInt64(damage));
                raid.rankRewards.AddRange((List<object>)r["rank_reward"]);
                raid.closeReward = (List<object>)r["close_reward"];
                raid.overReward = (List<object>)r["od_reward"];
                globalRaids_.Add(keep(raid));
            }
            return globalRaids_;
        }

        // Whether a global raid lives now, or one the player joined has ended and its result waits for the player.
        bool globalRaidLives(Player player)
        {
            foreach (Raid raid in globalRaids())
            {
                if (!raid.IsOver(now()) || player.raids.ContainsKey(raid.id) && !player.raidResultsTaken.Contains(raid.id)) return true;
            }
            return false;
        }

        // The town's raid pointers (guild_battle/get_state's raid_cnt): the global raids living, the player's own raids
        // living and the raid mode, as get_battle_unlock_info tells it.
        Dictionary<string, object> raidCount(Player player)
        {
            int count = 0, local = 0;
            foreach (Raid raid in globalRaids()) if (!raid.IsOver(now())) count++;
            foreach (Raid raid in player.raids.Values) if (!raid.isGlobal && !raid.IsOver(now())) local++;
            return new Dictionary<string, object> { { "count", count }, { "local_count", local }, { "type", globalRaidLives(player) ? 2 : 1 } };
        }

        // A raid by its id, or null.
        public Raid FindRaid(int id)
        {
            lock (raids_)
            {
                Raid raid;
                return raids_.TryGetValue(id, out raid) ? raid : null;
            }
        }

        // The raids the player takes part in, the bosses it may call (by boss and difficulty), and the first-win rewards.
        [Call("raidboss/get_list")]
        Dictionary<string, object> raidGetList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> unlock = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> row in Tables.Rows("raidboss_call"))
            {
                Dictionary<string, object> r = (Dictionary<string, object>)row.Value;
                string bossId = Convert.ToInt32(r["boss_id"]).ToString();
                if (!unlock.ContainsKey(bossId)) unlock[bossId] = new Dictionary<string, object>();
                ((Dictionary<string, object>)unlock[bossId])[Convert.ToInt32(r["difficulty"]).ToString()] = new Dictionary<string, object>
                {
                    { "boss_param_id", r["boss_param_id"] },
                    { "call_level", r["call_level"] },
                    { "start_level", r["start_level"] },
                    { "end_level", r["end_level"] },
                    { "use_gold", r["use_gold"] },
                };
            }
            Dictionary<string, object> invite = new Dictionary<string, object>();
            Dictionary<string, object> entry = new Dictionary<string, object>();
            foreach (Raid raid in player.raids.Values)
            {
                if (raid.isGlobal || player.raidResultsTaken.Contains(raid.id)) continue;
                Dictionary<string, object> list = raid.ownerId == player.userId || raid.members.Contains(player.userId) ? entry : invite;
                list[list.Count.ToString()] = raidListItem(raid);
            }
            return new Dictionary<string, object>
            {
                { "basic", new Dictionary<string, object>
                    {
                        { "unlock", unlock },
                        { "firstwin", new Dictionary<string, object>() },
                        { "invite", new Dictionary<string, object> { { "boss_info", invite } } },
                        { "entry", new Dictionary<string, object> { { "boss_info", entry } } },
                    } },
                { "union", new Dictionary<string, object> { { "boss_list", globalRaidList(player) } } },
            };
        }

        // The raid tab's list while a global raid is held: the same lists, its "union" part read as the global raids.
        [Call("global_raidboss/get_list")]
        Dictionary<string, object> globalRaidGetList(Player player, Dictionary<string, object> param)
        {
            return raidGetList(player, param);
        }

        // The global raids as the raid list shows them: the damage dealt so far, whether the player has joined, and whether
        // its result waits for the player (ended, joined, its reward not taken).
        Dictionary<string, object> globalRaidList(Player player)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (Raid raid in globalRaids())
            {
                lock (raid)
                {
                    bool joined = player.raids.ContainsKey(raid.id);
                    list[list.Count.ToString()] = new Dictionary<string, object>
                    {
                        { "manage_id", raid.id },
                        { "boss_id", raid.bossId },
                        { "param_id", raid.paramId },
                        { "diff", raid.level },
                        { "maxhp", raid.maxHp },
                        { "damage", raid.maxHp - raid.hp },
                        { "use_bp", raid.useBp },
                        { "end_at", raid.endAt },
                        { "is_result", joined && raid.endAt <= now() && !player.raidResultsTaken.Contains(raid.id) },
                        { "jcnt", raid.members.Count },
                        { "is_join", joined },
                    };
                }
            }
            return list;
        }

        // A raid as the raid list shows it.
        static Dictionary<string, object> raidListItem(Raid raid)
        {
            lock (raid)
            {
                return new Dictionary<string, object>
                {
                    { "boss_manage_id", raid.id },
                    { "owner_id", int.Parse(raid.ownerId) },
                    { "owner_name", raid.ownerName },
                    { "boss_id", raid.bossId },
                    { "boss_param_id", raid.paramId },
                    { "level", raid.level },
                    { "maxhp", raid.maxHp },
                    { "real_hp", raid.hp },
                    { "node_drop_flag", string.Empty },
                    { "update_time", DateTimeOffset.FromUnixTimeSeconds(raid.startAt).UtcDateTime.ToString("yyyy-MM-dd HH:mm:ss") },
                    { "end_at", raid.endAt },
                };
            }
        }

        // Calls a raid boss (boss_id) at a difficulty, for the difficulty's gold; the player may have one raid of its own
        // running at a time.
        [Call("raidboss/call_boss")]
        Dictionary<string, object> raidCallBoss(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> row = Tables.Row("raidboss_call", Convert.ToInt32(param["boss_id"]) + "_" + Convert.ToInt32(param["difficulty"]));
            bool running = false;
            foreach (Raid own in player.raids.Values)
            {
                if (own.ownerId == player.userId && !own.IsOver(now())) running = true;
            }
            int gold = row == null ? 0 : Convert.ToInt32(row["use_gold"]);
            if (row == null || running || player.gold < gold)
            {
                return new Dictionary<string, object> { { "result", resultRaidCallFailed_g }, { "resources", player.Resources() } };
            }
            player.gold -= gold;
            Raid raid = new Raid
            {
                ownerId = player.userId,
                ownerName = player.name,
                bossId = Convert.ToInt32(row["boss_id"]),
                paramId = (string)row["boss_param_id"],
                name = (string)row["name"],
                level = Convert.ToInt32(row["call_level"]),
                useBp = Convert.ToInt32(row["use_bp"]),
                maxHp = Convert.ToInt64(row["hp"]),
                startAt = now(),
            };
            raid.hp = raid.maxHp;
            raid.endAt = raid.startAt + Convert.ToInt64(row["escape_sec"]);
            keep(raid);
            player.raids[raid.id] = raid;
            return new Dictionary<string, object> { { "raidboss_id", raid.id }, { "resources", player.Resources() } };
        }

        // Enters a raid's lobby: the player takes part in it from then on, while it lives and has room.
        [Call("raidboss/entry")]
        Dictionary<string, object> raidEntry(Player player, Dictionary<string, object> param)
        {
            Raid raid = FindRaid(Convert.ToInt32(param["raidboss_id"]));
            if (raid == null) return null;
            lock (raid)
            {
                if (raid.endAt <= now()) return new Dictionary<string, object> { { "result", resultRaidEscaped_g } };
                if (!raid.members.Contains(player.userId) && (int)Tables.Number("defines", "raidbossEntryMaxCount", "value") <= raid.members.Count)
                {
                    return new Dictionary<string, object> { { "result", resultRaidEntryMax_g } };
                }
                raid.members.Add(player.userId);
                player.raids[raid.id] = raid;
                return new Dictionary<string, object>
                {
                    { "boss_info", new Dictionary<string, object>
                        {
                            { "maxhp", raid.maxHp },
                            { "hp", raid.hp },
                            { "name", raid.name },
                            { "level", raid.level },
                            { "matching_user_count", raid.members.Count },
                            { "active_status", 0 },
                            { "escape_at", raid.endAt.ToString() },
                            { "boss_id", raid.bossId },
                            { "boss_table_id", raid.paramId },
                            { "use_bp", raid.useBp },
                            { "owner", new Dictionary<string, object> { { "user_id", int.Parse(raid.ownerId) } } },
                        } },
                };
            }
        }

        // A battle against a raid the player entered, while the raid lives, for the raid's battle points.
        [Call("raidboss/start")]
        Dictionary<string, object> raidStart(Player player, Dictionary<string, object> param)
        {
            Raid raid = FindRaid(Convert.ToInt32(param["raidboss_id"]));
            if (raid == null || raid.isGlobal || !raid.members.Contains(player.userId)) return null;
            if (raid.IsOver(now())) return new Dictionary<string, object> { { "result", resultRaidEscaped_g } };
            if (!player.SpendBattlePoints(raid.useBp)) return null;
            return new Dictionary<string, object> { { "profile", player.Profile() } };
        }

        // The end of a battle (its damage was kept as the player's in the raid's room), or, after the raid's end, the
        // player's look at its result (which takes the raid off the player's list): the raid's HP left, how it stands (0
        // retreated while it lives, 1 slain, 2 escaped) and its members ranked by their damage (keyed by rank, from "1", as the
        // result lists them).
        [Call("raidboss/finish")]
        Dictionary<string, object> raidFinish(Player player, Dictionary<string, object> param)
        {
            Raid raid = FindRaid(Convert.ToInt32(param["raidboss_id"]));
            if (raid == null || raid.isGlobal || !player.raids.ContainsKey(raid.id)) return null;
            List<KeyValuePair<string, long>> ranked;
            long hp;
            int status;
            lock (raid)
            {
                long given;
                raid.damages.TryGetValue(player.userId, out given);
                raid.damages[player.userId] = given;
                hp = raid.hp;
                status = raid.hp <= 0 ? 1 : raid.endAt <= now() ? 2 : 0;
                ranked = new List<KeyValuePair<string, long>>(raid.damages);
            }
            if (status != 0) player.raidResultsTaken.Add(raid.id);
            ranked.Sort((a, b) => b.Value.CompareTo(a.Value));
            Dictionary<string, object> rankings = new Dictionary<string, object>();
            for (int i = 0; i < ranked.Count; i++)
            {
                rankings[(i + 1).ToString()] = new Dictionary<string, object>
                {
                    { "viewer_id", int.Parse(ranked[i].Key) },
                    { "ranking", i + 1 },
                    { "total_damage", ranked[i].Value },
                };
            }
            return new Dictionary<string, object>
            {
                { "hp", hp },
                { "status", status },
                { "rankings", rankings },
                { "profile", player.Profile() },
                { "user_dragons", new Dictionary<string, object>() },
                { "results", new Dictionary<string, object> { { "rewards", new Dictionary<string, object>() }, { "node_drop_rewards", new Dictionary<string, object>() } } },
            };
        }

        // Invites to a raid the player takes part in: the player's guild members, its friends, or the other accounts.
        // The guild's members and the friends are called in the chat too: a raid statement among the guild's battle calls,
        // a raid friend call among each friend's calls (Api.Chat.Social.cs).
        [Call("raidboss/call_guild_members")]
        Dictionary<string, object> raidCallGuildMembers(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = raidInvite(player, param, other => player.HasGuild && other.guildId == player.guildId);
            if (reply != null && !reply.ContainsKey("result") && player.HasGuild) raidCall(guildBattleCalls(player.guildId), player, FindRaid(Convert.ToInt32(param["raidboss_id"])), "raidboss");
            return reply;
        }

        [Call("raidboss/call_friend")]
        Dictionary<string, object> raidCallFriends(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = raidInvite(player, param, other => player.friends.Contains(other.userId));
            if (reply != null && !reply.ContainsKey("result"))
            {
                foreach (string friend in player.friends) raidCall(coopFriendCalls(friend), player, FindRaid(Convert.ToInt32(param["raidboss_id"])), raidFriendCall_g);
            }
            return reply;
        }

        // A call to a raid as the chat shows it (ChatItem_RaidObj): its message (ChatMsg_raidboss_called, a choice: no
        // caller names the guild's) with its params (the caller, the boss's name and level), the boss's name and its
        // escape time (the raid's as it stands when listed).
        void raidCall(List<ChatEntry> calls, Player player, Raid raid, string type)
        {
            Dictionary<string, object> options = new Dictionary<string, object>
            {
                { "params", new Dictionary<string, object> { { "0", player.name }, { "1", raid.name }, { "2", raid.level } } },
                { "name", raid.name },
            };
            calls.Add(new ChatEntry { id = calls.Count + 1, userId = player.userId, text = raidCallBody_g, time = now(), type = type, options = options, raid = raid });
        }

        [Call("raidboss/call_recomended_users")]
        Dictionary<string, object> raidCallRecommendedUsers(Player player, Dictionary<string, object> param)
        {
            return raidInvite(player, param, other => true);
        }

        Dictionary<string, object> raidInvite(Player player, Dictionary<string, object> param, Func<Player, bool> invited)
        {
            Raid raid = FindRaid(Convert.ToInt32(param["raidboss_id"]));
            if (raid == null || !player.raids.ContainsKey(raid.id)) return null;
            if (raid.IsOver(now())) return new Dictionary<string, object> { { "result", resultRaidEscaped_g } };
            foreach (Player other in players_.Values)
            {
                if (other != player && invited(other)) other.raids[raid.id] = raid;
            }
            return new Dictionary<string, object>();
        }

        // Enters a global raid while it lives, in the player's own local room.
        [Call("global_raidboss/entry")]
        Dictionary<string, object> globalRaidEntry(Player player, Dictionary<string, object> param)
        {
            Raid raid = FindRaid(Convert.ToInt32(param["raidboss_id"]));
            if (raid == null || !raid.isGlobal) return null;
            if (raid.IsOver(now())) return new Dictionary<string, object> { { "result", resultRaidEscaped_g } };
            lock (raid) raid.members.Add(player.userId);
            player.raids[raid.id] = raid;
            return new Dictionary<string, object> { { "boss_info", new Dictionary<string, object> { { "local_room_id", int.Parse(player.userId) } } } };
        }

        // A battle against a global raid the player entered, while it lives, for its battle points (refused once it has ended
        // or when short of them, with no battle's data: the client reads it in any reply): its key (which its end gives back)
        // and its start.
        [Call("global_raidboss/battle_start")]
        Dictionary<string, object> globalRaidStart(Player player, Dictionary<string, object> param)
        {
            Raid raid = FindRaid(Convert.ToInt32(param["raidboss_id"]));
            if (raid == null || !raid.isGlobal || !raid.members.Contains(player.userId)) return null;
            if (raid.IsOver(now()) || !player.SpendBattlePoints(raid.useBp))
            {
                return new Dictionary<string, object> { { "result", resultBattleStartRefused_g }, { "boss_data", new Dictionary<string, object>() } };
            }
            string key = Guid.NewGuid().ToString("N");
            lock (raid)
            {
                player.globalRaidBattles[raid.id] = new KeyValuePair<string, long>(key, damageOf(raid, player));
                raid.battles++;
            }
            return new Dictionary<string, object> { { "grhash", key }, { "boss_data", new Dictionary<string, object> { { "btl_start_at", now() } } } };
        }

        // The end of a started global raid battle: the damage the player gave in it (in the raid's room), the damages that
        // reach each clear rank and their rewards (each given once, when its rank is first reached), the highest rank
        // the player's damage to the raid reaches (-1: none), and once it passes the highest its over-damage reward.
        [Call("global_raidboss/battle_end")]
        Dictionary<string, object> globalRaidEnd(Player player, Dictionary<string, object> param)
        {
            Raid raid = FindRaid(Convert.ToInt32(param["raidboss_id"]));
            KeyValuePair<string, long> battle;
            if (raid == null || !raid.isGlobal || !player.globalRaidBattles.TryGetValue(raid.id, out battle)) return null;
            string key = param.ContainsKey("grhash") ? param["grhash"] as string : param.ContainsKey("hash") ? param["hash"] as string : null;
            if (key != battle.Key) return null;
            player.globalRaidBattles.Remove(raid.id);
            long total;
            lock (raid) total = damageOf(raid, player);
            Dictionary<string, object> rankList = new Dictionary<string, object>();
            Dictionary<string, object> reward = new Dictionary<string, object>();
            int clearRank = -1;
            int given;
            if (!player.globalRaidRanksGiven.TryGetValue(raid.id, out given)) given = -1;
            for (int i = 0; i < raid.rankDamages.Count; i++)
            {
                rankList[i.ToString()] = raid.rankDamages[i];
                if (raid.rankDamages[i] <= total) clearRank = i;
                // Each clear rank's reward, put in the present box when the rank is first reached.
                List<object> item = (List<object>)raid.rankRewards[i];
                int present = clearRank == i && i > given ? player.givePresent((string)item[0], Convert.ToInt32(item[1]), globalRaidPresent_g) : 0;
                reward[i.ToString()] = new Dictionary<string, object> { { "0", new Dictionary<string, object>
                    {
                        { "itemId", item[0] }, { "amount", item[1] }, { "inbox_id", present == 0 ? string.Empty : present.ToString() },
                        { "is_new", present == 0 ? 0 : 1 }, { "rarity", 3 + i },
                    } } };
            }
            player.globalRaidRanksGiven[raid.id] = Math.Max(given, clearRank);
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "damage", total - battle.Value },
                { "reward", reward },
                { "next_use_bp", raid.useBp },
                { "rank_list", rankList },
                { "clear_rank", clearRank },
                { "profile", player.Profile() },
                { "user_dragons", new Dictionary<string, object>() },
            };
            // Damage over the highest clear rank: its reward (od_reward), put in the present box once, as a rank above the
            // highest.
            if (total > raid.rankDamages[raid.rankDamages.Count - 1] && given < raid.rankDamages.Count)
            {
                int present = player.givePresent((string)raid.overReward[0], Convert.ToInt32(raid.overReward[1]), globalRaidPresent_g);
                player.globalRaidRanksGiven[raid.id] = raid.rankDamages.Count;
                reply["od_reward"] = new Dictionary<string, object> { { "0", new Dictionary<string, object>
                    {
                        { "itemId", raid.overReward[0] }, { "amount", raid.overReward[1] }, { "inbox_id", present.ToString() }, { "is_new", 1 },
                    } } };
            }
            return reply;
        }

        // A global raid's result, once it has ended, for a player that joined it: its members ranked by their damage (with
        // their name, level and guild), the highest, the whole and the player's damage, how many joined, how many reached
        // each clear rank, the battles fought (the parts broken and skills used are told to no call: 0), and the first
        // time only its closing reward (global_raidboss close_reward).
        [Call("global_raidboss/get_close_reward")]
        Dictionary<string, object> globalRaidCloseReward(Player player, Dictionary<string, object> param)
        {
            Raid raid = FindRaid(Convert.ToInt32(param["raidboss_id"]));
            if (raid == null || !raid.isGlobal || !player.raids.ContainsKey(raid.id) || raid.endAt > now()) return null;
            bool first = player.raidResultsTaken.Add(raid.id);
            List<KeyValuePair<string, long>> ranked;
            lock (raid) ranked = new List<KeyValuePair<string, long>>(raid.damages);
            ranked.Sort((a, b) => b.Value.CompareTo(a.Value));
            Dictionary<string, object> ranking = new Dictionary<string, object>();
            long whole = 0;
            for (int i = 0; i < ranked.Count; i++)
            {
                Player member = FindPlayer(ranked[i].Key);
                Guild guild = member == null ? null : memberGuild(member);
                ranking[i.ToString()] = new Dictionary<string, object>
                {
                    { "viewer_id", int.Parse(ranked[i].Key) }, { "rank", i + 1 }, { "damage", ranked[i].Value },
                    { "name", member == null ? string.Empty : member.name }, { "level", member == null ? 0 : member.level },
                    { "guild_id", guild == null ? 0 : guild.id }, { "guild_flag_id", guild == null ? string.Empty : guild.flagId },
                    { "guild_level", guild == null ? 0 : guild.level },
                };
                whole += ranked[i].Value;
            }
            long own;
            lock (raid) own = damageOf(raid, player);
            // How many members reached each clear rank, from the highest (gold, "0") down.
            Dictionary<string, object> reached = new Dictionary<string, object>();
            for (int i = 0; i < raid.rankDamages.Count; i++)
            {
                reached[(raid.rankDamages.Count - 1 - i).ToString()] = ranked.FindAll(r => r.Value >= raid.rankDamages[i]).Count;
            }
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "ranking", ranking },
                { "high_damage", ranked.Count > 0 ? ranked[0].Value : 0 },
                { "total_damage", whole },
                { "my_total_damage", own },
                { "user_count", raid.members.Count },
                { "user_clear_rank", reached },
                { "total_battle", raid.battles },
                { "total_broken_parts", 0 },
                { "total_buff", 0 },
                { "total_atk_skill", 0 },
                { "most_buff", string.Empty },
                { "clear_at", raid.endAt },
                { "profile", player.Profile() },
            };
            // The closing reward, put in the present box, the first time only.
            if (first)
            {
                int present = player.givePresent((string)raid.closeReward[0], Convert.ToInt32(raid.closeReward[1]), globalRaidPresent_g);
                reply["reward"] = new Dictionary<string, object> { { "0", new Dictionary<string, object>
                    {
                        { "itemId", raid.closeReward[0] }, { "amount", raid.closeReward[1] }, { "inbox_id", present.ToString() }, { "is_new", 1 }, { "rarity", 3 },
                    } } };
            }
            return reply;
        }

        // The player's damage to a raid so far (called under the raid's lock).
        static long damageOf(Raid raid, Player player)
        {
            long given;
            raid.damages.TryGetValue(player.userId, out given);
            return given;
        }
    }
}
