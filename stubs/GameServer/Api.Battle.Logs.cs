// Stand-in for the game server: the log screen's helper tabs (assistant/*): the battles the player's monsters took part
// in as another's helper, from the battle logs (Api.Battle.Pvp.cs); the reward of a defence held, taken from its log.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The attacks another player made with the player's lent monster as its helper: each with that player (target_id)
        // and the monster lent. A lender gets nothing for it (the helpers lend for nothing).
        [Call("assistant/get_offense_logs")]
        Dictionary<string, object> assistantGetOffenseLogs(Player player, Dictionary<string, object> param)
        {
            return helperLogs(player, true);
        }

        // The defences of another's town that the player's monster held in its friend or guild building (the town's
        // defence monsters as the attack found them): each with the town's owner (target_id) and the monster lent.
        [Call("assistant/get_defense_logs")]
        Dictionary<string, object> assistantGetDefenseLogs(Player player, Dictionary<string, object> param)
        {
            return helperLogs(player, false);
        }

        // A defence held (an attack that won no star) rewards the defender with a crystal (the one the town entry's report
        // shows for a defence won) holding 100 gold, a choice; its reward id is the log's.
        const int defenseRewardCrystal_g = 2;
        const int defenseRewardGold_g = 100;
        const string defenseRewardPresent_g = "INBOX_MSG_DefenseReward";
        // The client's failure codes (one message for both): the reward was taken; there is no such reward.
        const int rewardTaken_g = 1;
        const int rewardNone_g = 2;

        // The defence log entry with its reward while it waits to be taken.
        static Dictionary<string, object> defenseReward(Dictionary<string, object> entry, BattleLog log)
        {
            if (log.demo || log.stars > 0 || log.rewardTaken) return entry;
            entry["reward"] = new Dictionary<string, object>
            {
                { "1", new Dictionary<string, object> { { "reward_id", log.id }, { "crystal_id", defenseRewardCrystal_g }, { "item_id", goldItem_g }, { "amount", defenseRewardGold_g }, { "is_new", 1 } } },
            };
            return entry;
        }

        // A defence log's reward (reward_id) taken into the present box.
        [Call("battle/pvp/get_defense_reward")]
        Dictionary<string, object> battlePvpGetDefenseReward(Player player, Dictionary<string, object> param)
        {
            BattleLog log = findLog(Convert.ToInt32(param["reward_id"]));
            if (log == null || log.defenderId != player.userId || log.demo || log.stars > 0) return new Dictionary<string, object> { { "result", rewardNone_g } };
            if (log.rewardTaken) return new Dictionary<string, object> { { "result", rewardTaken_g } };
            log.rewardTaken = true;
            player.givePresent(goldItem_g, defenseRewardGold_g, defenseRewardPresent_g);
            return new Dictionary<string, object>();
        }

        Dictionary<string, object> helperLogs(Player player, bool offense)
        {
            Dictionary<string, object> logs = new Dictionary<string, object>();
            lock (battleLogs_)
            {
                foreach (BattleLog log in battleLogs_)
                {
                    Dictionary<string, object> lent = lentTo(log, player.userId, offense);
                    if (lent == null) continue;
                    // The player it helped (target_id, its profile), the attack's units with the lent monster as the
                    // entry's helper; nothing gained (no resources, no score).
                    string helpedId = offense ? log.attackerId : log.defenderId;
                    Dictionary<string, object> entry = logEntry(log, helpedId, false);
                    entry.Remove("id");
                    entry["log_id"] = log.id;
                    entry["target_id"] = int.Parse(helpedId);
                    entry["get_gold"] = entry["get_mana"] = entry["get_gran"] = entry["changed_battle_score"] = 0;
                    ((Dictionary<string, object>)entry["units"])["assist_monster"] = lent;
                    logs[logs.Count.ToString()] = entry;
                }
            }
            return new Dictionary<string, object> { { "logs", logs } };
        }

        // The monster the player (userId) lent to a battle, as its log lists it: the attacker's helper (offense), or a
        // defence monster of the town's friend or guild building; null: none.
        static Dictionary<string, object> lentTo(BattleLog log, string userId, bool offense)
        {
            if (offense)
            {
                Dictionary<string, object> helper = (Dictionary<string, object>)log.offenseData["assist_monster"];
                return helper.ContainsKey("user_id") && Convert.ToString(helper["user_id"]) == userId ? helper : null;
            }
            System.Collections.IDictionary held = log.defenseData["defense_monster"] as System.Collections.IDictionary;
            foreach (string building in new[] { "friend", "guild" })
            {
                Dictionary<string, object> defender = held != null ? held[building] as Dictionary<string, object> : null;
                if (defender == null || !defender.ContainsKey("user_id") || Convert.ToString(defender["user_id"]) != userId) continue;
                Dictionary<string, object> monster = new Dictionary<string, object>((Dictionary<string, object>)defender["monster_data"]);
                monster["user_id"] = defender["user_id"];
                return monster;
            }
            return null;
        }
    }
}
