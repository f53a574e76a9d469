// Stand-in for the game server: the daily mission calls, answered from the player's daily missions
// (Player.DailyMission.cs) and the daily_mission table. Each day (from the login stamp's hour, UTC) the player is
// offered one mission a row of the table, to be done its "min" times for reward_rate x 100 gold (a choice); the
// player takes one at a time, and after a reward taken the day's missions are done. The play a mission's type counts
// raises it (Player.Played).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    partial class Api
    {
        const int dailyMissionGoldRate_g = 100;
        const string goldItem_g = "item03_0000101";
        // DailyMissionRoot: a reply the client answers by asking for the list again.
        const int dailyMissionStale_g = -1;
        // The present's message id (a choice; no text shipped).
        const string dailyMissionPresent_g = "INBOX_MSG_DailyMission";

        [Call("daily_mission/get_list")]
        Dictionary<string, object> dailyMissionGetList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (Player.DailyMission m in dailyMissions(player)) list[list.Count.ToString()] = dailyMissionRow(player, m);
            return new Dictionary<string, object> { { "mission_list", list }, { "last_create_at", player.dailyMissionsAt } };
        }

        // Takes the mission offered under order_id, when the player holds none and has taken no reward today.
        [Call("daily_mission/accept")]
        Dictionary<string, object> dailyMissionAccept(Player player, Dictionary<string, object> param)
        {
            List<Player.DailyMission> missions = dailyMissions(player);
            int orderId = Convert.ToInt32(param["order_id"]);
            Player.DailyMission m = missions.Find(x => x.orderId == orderId);
            if (m == null || missions.Any(x => x.accepted || x.rewardAt > 0)) return new Dictionary<string, object> { { "result", dailyMissionStale_g } };
            m.accepted = true;
            return new Dictionary<string, object> { { "last_create_at", player.dailyMissionsAt } };
        }

        // Gives up the mission taken, and what was done of it.
        [Call("daily_mission/cancel")]
        Dictionary<string, object> dailyMissionCancel(Player player, Dictionary<string, object> param)
        {
            Player.DailyMission m = dailyMissions(player).Find(x => x.accepted && x.rewardAt == 0);
            if (m == null) return new Dictionary<string, object> { { "result", dailyMissionStale_g } };
            m.accepted = false;
            m.clear = 0;
            return new Dictionary<string, object> { { "last_create_at", player.dailyMissionsAt } };
        }

        // The reward of the mission taken and done: its gold, a present to the box (DailyMissionRoot shows the reward and
        // sets no wallet; the box's receive does).
        [Call("daily_mission/get_reward")]
        Dictionary<string, object> dailyMissionGetReward(Player player, Dictionary<string, object> param)
        {
            Player.DailyMission m = dailyMissions(player).Find(x => x.accepted && x.rewardAt == 0);
            if (m == null || m.clear < m.target) return new Dictionary<string, object> { { "result", dailyMissionStale_g } };
            m.rewardAt = now();
            player.givePresent(goldItem_g, m.gold, dailyMissionPresent_g);
            return new Dictionary<string, object>
            {
                { "last_create_at", player.dailyMissionsAt },
                { "reward_list", new Dictionary<string, object> { { "normal", dailyMissionReward(m) } } },
            };
        }

        // The player's missions of the day, made anew from the table when the day has turned.
        List<Player.DailyMission> dailyMissions(Player player)
        {
            DateTime day = DateTimeOffset.FromUnixTimeSeconds(now()).UtcDateTime.AddHours(-stampHour_g).Date.AddHours(stampHour_g);
            long dayStart = new DateTimeOffset(day, TimeSpan.Zero).ToUnixTimeSeconds();
            if (player.dailyMissionsAt < dayStart)
            {
                player.dailyMissions.Clear();
                player.dailyMissionsAt = now();
                foreach (KeyValuePair<string, object> row in Tables.Rows("daily_mission"))
                {
                    Dictionary<string, object> cells = (Dictionary<string, object>)row.Value;
                    player.dailyMissions.Add(new Player.DailyMission
                    {
                        missionId = row.Key,
                        type = (int)Tables.Number("daily_mission", row.Key, "mission_type"),
                        orderId = player.dailyMissions.Count + 1,
                        target = int.Parse((string)cells["min"]),
                        gold = (int)(Tables.Number("daily_mission", row.Key, "reward_rate") * dailyMissionGoldRate_g),
                    });
                }
            }
            return player.dailyMissions;
        }

        // A mission as GameDailyMission reads it (a mission taken is under order number 0).
        static Dictionary<string, object> dailyMissionRow(Player player, Player.DailyMission m)
        {
            return new Dictionary<string, object>
            {
                { "mission_id", int.Parse(m.missionId) }, { "create_at", player.dailyMissionsAt }, { "order_id", m.accepted ? 0 : m.orderId },
                { "is_accept", m.accepted }, { "is_available", true }, { "is_rare", false }, { "target_count", m.target },
                { "clear_count", m.clear }, { "reward", dailyMissionReward(m) }, { "reward_at", m.rewardAt },
            };
        }

        static Dictionary<string, object> dailyMissionReward(Player.DailyMission m)
        {
            return new Dictionary<string, object> { { "0", new Dictionary<string, object> { { "itemId", goldItem_g }, { "amount", m.gold } } } };
        }
    }
}
