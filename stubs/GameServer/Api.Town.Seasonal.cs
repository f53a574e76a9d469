// Stand-in for the game server: the town's seasonal obstacles (the exObstacle rows of an exObstacleTime row whose period
// holds now, which the client places on the field): each yields its reward when due, then again its interval later.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // A seasonal obstacle's reward taken (PoliticMapEdit.collectExObstacleReward): credited when due, with its next
        // time; the reply holds it by the obstacle's id ("rewards", none when not due) and the money held.
        [Call("home/map/check_seasonal_reward")]
        Dictionary<string, object> homeMapCheckSeasonalReward(Player player, Dictionary<string, object> param)
        {
            string ubid = text(param, "ubid");
            Dictionary<string, object> rewards = new Dictionary<string, object>();
            if (ubid != null && seasonalObstacles().Contains(ubid) && player.SeasonalNextTime(ubid) <= now())
            {
                player.Credit(Player.SeasonalRewardItem, Player.SeasonalRewardAmount);
                player.seasonalNextTimes[ubid] = now() + (long)Tables.Number("exObstacle", ubid, "interval");
                rewards[ubid] = seasonalReward(player, ubid);
            }
            return new Dictionary<string, object> { { "rewards", rewards }, { "resources", player.Wallets() } };
        }

        // The seasonal obstacles shown now with their next time and reward, as get_all's "rewards" gives them.
        static Dictionary<string, object> seasonalRewards(Player player)
        {
            Dictionary<string, object> rewards = new Dictionary<string, object>();
            foreach (string ubid in seasonalObstacles()) rewards[ubid] = seasonalReward(player, ubid);
            return rewards;
        }

        static Dictionary<string, object> seasonalReward(Player player, string ubid)
        {
            return new Dictionary<string, object>
            {
                { "next_time", player.SeasonalNextTime(ubid) },
                { "items", new Dictionary<string, object> { { "itemId", Player.SeasonalRewardItem }, { "amount", Player.SeasonalRewardAmount } } },
            };
        }

        // The exObstacle rows of the exObstacleTime rows whose period holds now.
        static List<string> seasonalObstacles()
        {
            List<string> shown = new List<string>();
            foreach (KeyValuePair<string, object> period in Tables.Rows("exObstacleTime"))
            {
                if (now() < Tables.Number("exObstacleTime", period.Key, "startAt") || Tables.Number("exObstacleTime", period.Key, "endAt") < now()) continue;
                foreach (object ubid in (System.Collections.IList)((Dictionary<string, object>)period.Value)["buildingId"]) shown.Add(Convert.ToString(ubid));
            }
            return shown;
        }
    }
}
