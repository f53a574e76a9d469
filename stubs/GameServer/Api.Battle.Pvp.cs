// Stand-in for the game server: the PvP battle calls (battle/pvp/*): a target (another player this server keeps) found
// for the search's gold, or the attacker of a defence log taken revenge on; the battle started, finished (its replay,
// result and resources kept as a battle log of both players) or cancelled; the battle logs and their replays, a replay
// shared to the guild chat.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The client's result code of a search that found no town (its not-found window).
        const int resultNoTarget_g = 12011;
        // How many revenges a player may take (the log screen's count); a choice.
        const int revengeCount_g = 3;

        readonly List<BattleLog> battleLogs_ = new List<BattleLog>();

        // A town to attack: another player's (one not being attacked), for the search's gold (the player's nest grade's
        // row of battle_pvp_cost).
        [Call("battle/pvp/get_target")]
        Dictionary<string, object> battlePvpGetTarget(Player player, Dictionary<string, object> param)
        {
            List<Player> targets = new List<Player>();
            lock (players_)
            {
                foreach (Player other in players_.Values) if (other != player && !isUnderAttack(other)) targets.Add(other);
            }
            if (targets.Count == 0) return new Dictionary<string, object> { { "result", resultNoTarget_g } };
            int cost = (int)Tables.Number("battle_pvp_cost", player.NestGrade.ToString(), "cost");
            player.gold = Math.Max(0, player.gold - cost);
            Dictionary<string, object> found = scored(pvpTarget(player, targets[random_.Next(targets.Count)], 0));
            lockTown(player.pvpBattle);
            return found;
        }

        // The attacker of one of the player's defence logs, attacked back once.
        [Call("battle/pvp/revenge")]
        Dictionary<string, object> battlePvpRevenge(Player player, Dictionary<string, object> param)
        {
            BattleLog log = findLog(Convert.ToInt32(param["log_id"]));
            Player attacker = log != null && log.defenderId == player.userId && !log.revenged && !log.demo ? FindPlayer(log.attackerId) : null;
            if (attacker == null || player.revenges >= revengeCount_g) return new Dictionary<string, object> { { "result", resultNoTarget_g } };
            Dictionary<string, object> found = scored(pvpTarget(player, attacker, log.id));
            lockTown(player.pvpBattle);
            return found;
        }

        [Call("battle/pvp/start")]
        Dictionary<string, object> battlePvpStart(Player player, Dictionary<string, object> param)
        {
            Player.PvpBattle battle = player.pvpBattle;
            if (battle == null || battle.key != Convert.ToString(param["battle_key"])) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            battle.started = true;
            battle.assistMonster = takeHelper(player, param, "a_id");
            battle.units = deckUnits(player, player.decks, number(param, "deck_id"));
            lockTown(battle);
            // Its room on the realtime server, where the defender watches it (Api.Battle.Pvp.Live.cs).
            return new Dictionary<string, object> { { "result", 0 }, { "profile", player.Profile() }, { "room_id", player.userId + ":" + battle.targetId } };
        }

        // The battle's end: the resources taken move from the defender to the attacker (as far as the defender holds
        // them, within the attacker's capacity), the defender's traps set off, cannon bullets shot and defenders' units
        // killed are kept, both sides' battle score moves (Api.Battle.Pvp.Score.cs), and the battle is kept as a log of
        // both, with its replay.
        [Call("battle/pvp/finish")]
        Dictionary<string, object> battlePvpFinish(Player player, Dictionary<string, object> param)
        {
            Player.PvpBattle battle = player.pvpBattle;
            if (battle == null || battle.key != Convert.ToString(param["battle_key"])) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            player.pvpBattle = null;
            attackEnded(player, battle);
            Player target = FindPlayer(battle.targetId);
            BattleLog log = finishedLog(player, battle, param);
            System.Collections.IDictionary taken = param["resources"] as System.Collections.IDictionary;
            if (taken != null && target != null)
            {
                log.gold = Math.Min(target.gold, Convert.ToInt32(taken["gold"]));
                log.mana = Math.Min(target.mana, Convert.ToInt32(taken["mana"]));
                log.gran = Math.Min(target.gran, Convert.ToInt32(taken["gran"]));
                target.gold -= log.gold;
                target.mana -= log.mana;
                target.gran -= log.gran;
                player.gold = Math.Min(player.GoldCapacity, player.gold + log.gold);
                player.mana = Math.Min(player.ManaCapacity, player.mana + log.mana);
                player.gran = Math.Min(player.GranCapacity, player.gran + log.gran);
            }
            if (target != null) target.TakeBattleUse(param.ContainsKey("used_traps") ? param["used_traps"] as System.Collections.IEnumerable : null, param.ContainsKey("used_cannons") ? param["used_cannons"] as System.Collections.IDictionary : null);
            if (target != null) target.TakeDefenderLosses(param.ContainsKey("defense_monsters") ? param["defense_monsters"] as System.Collections.IDictionary : null, now());
            BattleLog revenged = findLog(battle.revengeLogId);
            if (revenged != null)
            {
                revenged.revenged = true;
                player.revenges++;
            }
            moveScores(player, target, log);
            keepLog(log);
            // Told to the defender at its next town entry, with its score change.
            if (target != null) target.ReportDefence(player.name, log, log.defenderScoreChange);
            if (log.stars > 0) player.Played(Player.PlayPvp);
            // What was taken, as the result screen shows it.
            Dictionary<string, object> result = battleResult(player);
            result["get_resources"] = new Dictionary<string, object> { { "gold", log.gold }, { "mana", log.mana }, { "gran", log.gran } };
            return tellScore(player, result, log);
        }

        // A finished battle's log (its attacker, the town attacked, the stars, ratio and replay the finish sends, the
        // units the attack started with).
        BattleLog finishedLog(Player player, Player.PvpBattle battle, Dictionary<string, object> param)
        {
            return new BattleLog
            {
                attackerId = player.userId,
                defenderId = battle.targetId,
                finishAt = now(),
                stars = Convert.ToInt32(param["stars"]),
                ratio = Convert.ToDouble(param["result_ratio"]),
                replay = param["replay"] as byte[],
                defenseData = battle.defenseData,
                offenseData = offenseOf(player, battle.units, battle.assistMonster),
            };
        }

        // Keeps a log among the battle logs, numbered in their order.
        void keepLog(BattleLog log)
        {
            lock (battleLogs_)
            {
                log.id = battleLogs_.Count + 1;
                battleLogs_.Add(log);
            }
        }

        [Call("battle/pvp/cancel")]
        Dictionary<string, object> battlePvpCancel(Player player, Dictionary<string, object> param)
        {
            attackEnded(player, player.pvpBattle);
            player.pvpBattle = null;
            return new Dictionary<string, object>();
        }

        // The player's battle logs: those it defended and those it attacked, and its trial battles of both sides, the other
        // side's profile in each; the revenges left.
        [Call("battle/pvp/get_battle_logs")]
        Dictionary<string, object> battlePvpGetBattleLogs(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> defense = new Dictionary<string, object>();
            Dictionary<string, object> offense = new Dictionary<string, object>();
            Dictionary<string, object> demoDefense = new Dictionary<string, object>();
            Dictionary<string, object> demoOffense = new Dictionary<string, object>();
            lock (battleLogs_)
            {
                foreach (BattleLog log in battleLogs_)
                {
                    Dictionary<string, object> defended = log.demo ? demoDefense : defense, attacked = log.demo ? demoOffense : offense;
                    if (log.defenderId == player.userId) defended[defended.Count.ToString()] = defenseReward(logEntry(log, log.attackerId, !log.revenged && !log.demo), log);
                    if (log.attackerId == player.userId) attacked[attacked.Count.ToString()] = logEntry(log, log.defenderId, false);
                }
            }
            return new Dictionary<string, object>
            {
                { "defense", defense },
                { "offense", offense },
                { "demo_defense", demoDefense },
                { "demo_offense", demoOffense },
                { "share_break_at", 0 },
                { "count_of_revenge", revengeCount_g - player.revenges },
            };
        }

        // A battle's replay as the replay map loads it: the replay the attacker sent with its finish, the defender's town
        // as it was attacked, the attacker and the result. Its players and the helpers that lent a monster to it see it.
        [Call("battle/pvp/get_replay")]
        Dictionary<string, object> battlePvpGetReplay(Player player, Dictionary<string, object> param)
        {
            BattleLog log = findLog(Convert.ToInt32(param["log_id"]));
            if (log == null || (log.attackerId != player.userId && log.defenderId != player.userId && lentTo(log, player.userId, true) == null && lentTo(log, player.userId, false) == null)) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            return replayOf(log);
        }

        // A battle log's replay shared to the player's guild chat with the player's comment (text): a replay statement
        // showing the log's side (type), other player and result. Result 0: shared; one the client's share window
        // knows (-13) when there is nothing to share (no guild, no replay, not the player's log).
        [Call("battle/pvp/share_replay")]
        Dictionary<string, object> battlePvpShareReplay(Player player, Dictionary<string, object> param)
        {
            BattleLog log = findLog(Convert.ToInt32(param["log_id"]));
            if (log == null || log.replay == null || !player.HasGuild || (log.attackerId != player.userId && log.defenderId != player.userId)) return new Dictionary<string, object> { { "result", -13 }, { "share_break_at", 0 } };
            Dictionary<string, object> options = logEntry(log, log.attackerId == player.userId ? log.defenderId : log.attackerId, false);
            options["side"] = Convert.ToString(param["type"]);
            List<ChatEntry> chat = guildChat(player.guildId);
            chat.Add(new ChatEntry { id = chat.Count + 1, userId = player.userId, text = Convert.ToString(param["text"]), time = now(), replayLogId = log.id, options = options });
            return new Dictionary<string, object> { { "result", 0 }, { "share_break_at", 0 } };
        }

        Dictionary<string, object> replayOf(BattleLog log)
        {
            return new Dictionary<string, object>
            {
                { "user_id", int.Parse(log.defenderId) },
                { "replay", log.replay ?? new byte[0] },
                { "defense_data", log.defenseData },
                { "offense_data", log.offenseData },
                { "result", new Dictionary<string, object> { { "stars", log.stars }, { "result_ratio", log.ratio }, { "get_gold", log.gold }, { "get_mana", log.mana }, { "get_gran", log.gran }, { "changed_battle_score", log.scoreChange } } },
            };
        }

        // The search's answer: the target's town as the battle map loads it, the battle's key, the player's resources.
        Dictionary<string, object> pvpTarget(Player player, Player target, int revengeLogId)
        {
            Dictionary<string, object> town = homeMapGetAll(target, null);
            town["user_id"] = int.Parse(target.userId);
            town["profile"] = profileOf(target);
            town["get_score"] = 0;
            town["lose_score"] = 0;
            player.pvpBattle = new Player.PvpBattle { key = Guid.NewGuid().ToString("N"), targetId = target.userId, defenseData = town, revengeLogId = revengeLogId };
            return new Dictionary<string, object>
            {
                { "result", 0 },
                { "battle_key", player.pvpBattle.key },
                { "user_id", int.Parse(target.userId) },
                { "profile", profileOf(target) },
                { "target_data", town },
                { "resources", player.Resources() },
                { "crownReward", new Dictionary<string, object>() },
                { "bonus", 0 },
            };
        }

        // A player's profile as the battle and its logs read it (with its user id).
        static Dictionary<string, object> profileOf(Player player)
        {
            Dictionary<string, object> profile = player.Profile();
            profile["user_id"] = int.Parse(player.userId);
            return profile;
        }

        Dictionary<string, object> logEntry(BattleLog log, string otherId, bool canRevenge)
        {
            Player other = FindPlayer(otherId);
            return new Dictionary<string, object>
            {
                { "id", log.id },
                { "type", 0 },
                { "result_point", log.stars },
                { "result_ratio", log.ratio },
                { "get_gold", log.gold },
                { "get_mana", log.mana },
                { "get_gran", log.gran },
                { "changed_battle_score", otherId == log.defenderId ? log.scoreChange : log.defenderScoreChange },
                { "finish_at", log.finishAt },
                { "is_shield", false },
                { "is_login", false },
                { "enable_revenge", canRevenge },
                { "enable_replay", log.replay != null },
                { "profile", other != null ? profileOf(other) : new Dictionary<string, object>() },
                { "units", new Dictionary<string, object> { { "deck_monsters", log.offenseData["deck_monsters"] }, { "assist_monster", log.offenseData["assist_monster"] }, { "dragon", log.offenseData["dragon"] } } },
            };
        }

        bool isUnderAttack(Player target)
        {
            lock (players_)
            {
                foreach (Player p in players_.Values) if (p.pvpBattle != null && p.pvpBattle.targetId == target.userId) return true;
            }
            return false;
        }

        BattleLog findLog(int id)
        {
            lock (battleLogs_)
            {
                return 0 < id && id <= battleLogs_.Count ? battleLogs_[id - 1] : null;
            }
        }
    }

    // One PvP battle: who attacked whom and when, what it won and took, its replay and what the replay map loads.
    public class BattleLog
    {
        public int id;
        // A trial battle's (battle/pvp/finish_demo).
        public bool demo;
        public string attackerId;
        public string defenderId;
        public long finishAt;
        public int stars;
        public double ratio;
        public int gold;
        public int mana;
        public int gran;
        // The battle score it moved: the attacker's and the defender's.
        public int scoreChange;
        public int defenderScoreChange;
        public bool revenged;
        // The defence reward was taken (battle/pvp/get_defense_reward).
        public bool rewardTaken;
        public byte[] replay;
        public Dictionary<string, object> defenseData;
        public Dictionary<string, object> offenseData;
    }
}
